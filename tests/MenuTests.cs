/*
 * Runs the main menu, garage and purchase flows through the Play, Engine and IAPStore helpers and
 * checks their effects on PlayerPrefs, UI sprites, active objects, loaded scenes and time scale.
 * Each test builds a menu from saved preference pairs, calls the button handlers in the order a
 * player would, and advances simulated time or frames before asserting, since timed and purchase
 * effects land only after Engine.Run or Engine.Frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartAppliesSavedSettingsLocksAndBalance()
    {
        // Saved values: Sound and Vibration at 1 mean off, Controlls 2 picks steering, the two
        // Lvl1 keys unlock levels 0 and 33, and 2600 is the coin balance.
        MainMenu m = Play.Menu(("Sound", 1), ("Vibration", 1), ("Controlls", 2), ("Lvl1.0", 1), ("Lvl1.33", 1), ("Money", 2600));
        Assert.Same(m.Sound[1], Play.Sprite(m.SoundBtn));
        Assert.True(AudioListener.pause);
        Assert.Same(m.Vibration[1], Play.Sprite(m.VibrationBtn));
        // The chosen control scheme shows sprite 0 and the other two show sprite 1, so Controlls 2
        // marks steering only.
        Assert.Same(m.SteeringImg[0], Play.Sprite(m.SteeringBtn));
        Assert.Same(m.ArrowImg[1], Play.Sprite(m.ArrowBtn));
        Assert.Same(m.TiltImg[1], Play.Sprite(m.TiltBtn));
        // Lock k is hidden when "Lvl1.k" is saved: keys 0 and 33 hide locks 0 and 33, while lock 1
        // stays shown.
        Assert.Equal(new[] { false, true, false }, new[] { 0, 1, 33 }.Select(k => m.LvlLocks[k].activeSelf));
        Assert.Equal("2600", m.Money.text);
        Assert.True(Advertisement.isInitialized);
        // The car info banner is still on at 2.9 seconds and off by 3.1, so it stays up for about
        // three seconds.
        Engine.Run(2.9f);
        Assert.True(m.CarInfo.enabled);
        Engine.Run(0.2f);
        Assert.False(m.CarInfo.enabled);
    }

    [Theory]
    [InlineData(999, false)]
    [InlineData(1000, true)]
    [InlineData(33000, true)]
    [InlineData(33001, false)]
    public void CarInfoShowsForBalancesFrom1000To33000(int money, bool shown)
    {
        // The banner shows only for balances from 1000 to 33000 inclusive; the edge values 999 and
        // 33001 fall just outside that range.
        Assert.Equal(shown, Play.Menu(("Money", money)).CarInfo.enabled);
    }

    [Theory]
    [InlineData(null, true)]
    [InlineData(-23.9, false)]
    [InlineData(-25.0, true)]
    public void DayCheckOffersTheRewardOnceAWholeDayHasPassed(double? hoursAgo, bool offered)
    {
        // An empty string stands for no saved play date, which counts as a whole day having
        // passed.
        string saved = hoursAgo == null ? "" : Convert.ToString(DateTime.Now.AddHours(hoursAgo.Value));
        MainMenu m = Play.Menu(("PlayDate", saved));
        Assert.Equal(offered, m.DailyRewardVideo.activeSelf);
        // Offering the reward also overwrites PlayDate, so a changed value shows the offer was
        // made; 23.9 hours ago keeps the old date.
        Assert.Equal(offered, PlayerPrefs.GetString("PlayDate") != saved);
    }

    [Fact]
    public void FinishedRewardVideoPays100OnceAndShowsAdInfoFor3Seconds()
    {
        MainMenu m = Play.Menu(("Money", 50));
        Engine.Run(2);
        m.Yes_Click();
        // Time is slowed to 0.0001 while the reward video plays and goes back to 1 once it
        // finishes.
        Assert.Equal(0.0001f, Time.timeScale);
        Engine.Run(2.5f);
        // A finished video adds 100 to the saved balance, so 50 becomes 150, and the label shows
        // the same value.
        Assert.Equal(150, PlayerPrefs.GetInt("Money"));
        Assert.Equal("150", m.Money.text);
        Assert.True(m.AdInfo.enabled);
        Assert.False(m.DailyRewardVideo.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Engine.Run(1);
        Assert.False(m.AdInfo.enabled);
        // The balance is still 150 after the ad info hides, so the reward is paid once per video.
        Assert.Equal(150, PlayerPrefs.GetInt("Money"));
        m.GOBtn();
        // Leaving level selection, or reloading the scene, does not bring the offer back on the
        // same day.
        m.BackFromLevelSelection1();
        Assert.False(m.DailyRewardVideo.activeSelf);
        Application.LoadLevel(0);
        Engine.Frame();
        Assert.False(Play.Get<MainMenu>("MainMenu").DailyRewardVideo.activeSelf);
        // Moving the saved date 25 hours back is enough to offer the reward again at the next menu
        // start.
        PlayerPrefs.SetString("PlayDate", Convert.ToString(DateTime.Now.AddHours(-25)));
        Application.LoadLevel(0);
        Engine.Frame();
        Assert.True(Play.Get<MainMenu>("MainMenu").DailyRewardVideo.activeSelf);
    }

    [Fact]
    public void SkippedVideoAndNoPayNothing()
    {
        MainMenu m = Play.Menu(("Money", 50));
        // The ad double returns Skipped, so this video completes without a reward.
        Advertisement.answer = ShowResult.Skipped;
        m.Yes_Click();
        m.No_Click();
        Engine.Run(1);
        Assert.Equal("50", m.Money.text);
        // Neither a skipped video nor No pays anything, and the offer stays visible.
        Assert.True(m.DailyRewardVideo.activeSelf);
    }

    [Fact]
    public void OptionsToggleSoundVibrationAndMarkOneControlScheme()
    {
        MainMenu m = Play.Menu();
        m.Option();
        Assert.True(m.OptionPanel.activeSelf);
        // Opening options hides every main menu button, and OptionBack shows them all again.
        Assert.DoesNotContain(m.MainMenuBtns, b => b.activeSelf);
        m.SoundOFFON();
        Assert.True(AudioListener.pause);
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        // A second toggle turns sound back on, with sprite 0 and the audio listener running again.
        m.SoundOFFON();
        Assert.Same(m.Sound[0], Play.Sprite(m.SoundBtn));
        Assert.False(AudioListener.pause);
        m.VibrationOFFON();
        Assert.Equal(1, PlayerPrefs.GetInt("Vibration"));
        m.TiltControll();
        Assert.Equal(1, PlayerPrefs.GetInt("Controlls"));
        Assert.Equal(new[] { m.ArrowImg[1], m.TiltImg[0], m.SteeringImg[1] }, new[] { m.ArrowBtn, m.TiltBtn, m.SteeringBtn }.Select(Play.Sprite));
        m.SteeringControll();
        Assert.Equal(2, PlayerPrefs.GetInt("Controlls"));
        m.ArrowControll();
        // Choosing the scheme that is already active again keeps it selected, so Controlls stays
        // 0.
        m.ArrowControll();
        Assert.Equal(0, PlayerPrefs.GetInt("Controlls"));
        Assert.Equal(new[] { m.ArrowImg[0], m.TiltImg[1], m.SteeringImg[1] }, new[] { m.ArrowBtn, m.TiltBtn, m.SteeringBtn }.Select(Play.Sprite));
        m.OptionBack();
        Assert.False(m.OptionPanel.activeSelf);
        Assert.All(m.MainMenuBtns, b => Assert.True(b.activeSelf));
    }

    [Theory]
    [InlineData(SystemLanguage.ChineseTraditional, "玩")]
    [InlineData(SystemLanguage.English, "Play")]
    public void LabelsFollowTheDeviceLanguage(SystemLanguage device, string play)
    {
        Application.systemLanguage = device;
        Assert.Equal(play, Play.Menu().MainMenuBtns[0].GetComponent<Text>().text);
    }

    [Fact]
    public void ChosenLanguageStaysAtTheNextMenuStart()
    {
        Application.systemLanguage = SystemLanguage.Chinese;
        Play.Menu(("HighlightersOFF", 1));
        // With HighlightersOFF saved as 1, the Go highlighter starts hidden.
        Assert.False(Play.Get<LanguageContoller>("MainMenu").Go_highlighter.activeSelf);
        Play.Get<LanguageContoller>("MainMenu").NoChineese();
        Application.LoadLevel(0);
        Engine.Frame();
        // The language picked with NoChineese outlasts a scene reload even though the device
        // language is still Chinese.
        Assert.Equal("Settings", Play.Get<MainMenu>("MainMenu").MainMenuBtns[2].GetComponent<Text>().text);
        Play.Get<LanguageContoller>("MainMenu").Chineese();
        Engine.Frame();
        Assert.Equal("設置", Play.Get<MainMenu>("MainMenu").MainMenuBtns[2].GetComponent<Text>().text);
    }

    [Fact]
    public void GarageShowsLockedAndOwnedVehiclesAndBuys()
    {
        MainMenu m = Play.Menu(("Money", 1000), ("RedCar", 1));
        CarSelectionMenu g = Play.Garage(m);
        Assert.True(m.CarMenuCamera.activeSelf);
        // Opening the garage turns on the car camera and hides the main menu coin display.
        Assert.False(m.Coins.activeSelf);
        g.RightArrow();
        // A locked car shows its price, here 1000, along with the lock, and the Play button is
        // hidden.
        Assert.Equal("1000", g.Money.text);
        Assert.True(g.CarLocks.activeSelf);
        Assert.False(g.PlayBtn.activeSelf);
        Assert.Equal(new[] { "BlueCar" }, g.Cars.Where(c => c.activeSelf).Select(c => c.name));
        g.RightArrow();
        Assert.Equal("", g.Money.text);
        Assert.False(g.CarLocks.activeSelf);
        // Picking an owned car saves Car as its index plus one: index 2 gives 3, and an owned car
        // shows no price.
        Assert.Equal(3, PlayerPrefs.GetInt("Car"));
        g.LeftArrow();
        g.Buy();
        // Buying the car at index 1 for 1000 out of a 1000 balance leaves 0, marks BlueCar owned
        // and selects it with Car 2.
        Assert.Equal(0, PlayerPrefs.GetInt("Money"));
        Assert.Equal("0", g.txt_totalscor.text);
        Assert.Equal(1, PlayerPrefs.GetInt("BlueCar"));
        Assert.Equal(2, PlayerPrefs.GetInt("Car"));
        Assert.True(g.PlayBtn.activeSelf);
        g.RightArrow();
        g.RightArrow();
        g.Buy();
        // With a zero balance, buying the car at index 3 opens the price info panel and grants
        // nothing.
        Assert.True(g.Price_Info_panl.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("BlackCar"));
        m.BackFromCarSelection();
        Assert.False(m.CSM.activeSelf);
        Assert.Equal("0", m.Money.text);
        Assert.All(m.MainMenuBtns, b => Assert.True(b.activeSelf));
    }

    [Fact]
    public void ArrowsStopAtBothEnds()
    {
        CarSelectionMenu g = Play.Garage(Play.Menu());
        g.LeftArrow();
        // LeftArrow at index 0 stays at 0, and the saved Car stays 1.
        Assert.Equal(0, CarSelectionMenu.i);
        Assert.Equal(1, PlayerPrefs.GetInt("Car"));
        for (int k = 0; k < 9; k++)
            g.RightArrow();
        // Nine presses to the right stop at the last index, 7, and that car's price is 2000.
        Assert.Equal(7, CarSelectionMenu.i);
        Assert.True(g.Cars[7].activeSelf);
        Assert.Equal("2000", g.Money.text);
    }

    [Fact]
    public void UnlocksAndCoinPacks()
    {
        MainMenu m = Play.Menu();
        CarSelectionMenu g = Play.Garage(m);
        g.RightArrow();
        g.unlockcars();
        // Unlocking cars saves 1 for every vehicle except the first, and the shown locked car
        // becomes playable.
        Assert.All(Scenes.Vehicles.Skip(1), v => Assert.Equal(1, PlayerPrefs.GetInt(v)));
        Assert.False(g.CarLocks.activeSelf);
        Assert.True(g.PlayBtn.activeSelf);
        g.Add_5k_coins();
        g.Add_10k_coins();
        // The two coin packs add 5000 and 10000 to an empty balance, giving 15000 in both the menu
        // and the garage labels.
        Assert.Equal("15000", m.Money.text);
        Assert.Equal("15000", g.txt_totalscor.text);
        g.unlock_All__level();
        Assert.DoesNotContain(m.LvlLocks, l => l.activeSelf);
        m.Level35();
        Engine.Frame();
        // Once every level is unlocked, Level35 loads scene build index 35 on the next frame.
        Assert.Equal(35, Application.loadedLevel);
    }

    [Fact]
    public void LevelSelectionLoadsOnlyUnlockedLevels()
    {
        MainMenu m = Play.Menu(("Lvl1.0", 1), ("Car", 5));
        m.GOBtn();
        // The first GOBtn keeps the saved Car of 5.
        Assert.Equal(5, PlayerPrefs.GetInt("Car"));
        Assert.True(m.LevelSelection1.activeSelf);
        Assert.False(m.DailyRewardVideo.activeSelf);
        m.MoreLevels();
        Assert.True(m.levelSelection2.activeSelf);
        Assert.False(m.LevelSelection1.activeSelf);
        m.BackFromLevelSelection2();
        Assert.True(m.LevelSelection1.activeSelf);
        m.BackFromLevelSelection1();
        Assert.False(m.LevelSelection1.activeSelf);
        Assert.True(m.DailyRewardVideo.activeSelf);
        Play.Garage(m);
        m.BackFromCarSelection();
        m.GOBtn();
        // After visiting and leaving the garage, the saved Car reads 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Car"));
        m.Level3();
        Engine.Frame();
        // With only Lvl1.0 saved, Level3 leaves scene 0 loaded, while Level2 opens Lvl1.1.
        Assert.Equal(0, Application.loadedLevel);
        m.Level2();
        // Level2 shows the activity indicator while loading, and the indicator is gone once the
        // new scene is up.
        Assert.True(Handheld.activityIndicatorShown);
        Engine.Frame();
        Assert.Equal("Lvl1.1", Application.loadedLevelName);
        Assert.False(Handheld.activityIndicatorShown);
    }

    [Fact]
    public void UnpaidPurchasesUnlockNothing()
    {
        MainMenu m = Play.Menu();
        m.UnlockLevels();
        m.RemoveAds();
        m.Restore();
        Engine.Frame();
        Assert.True(m.LvlLocks[5].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Lvl1.5"));
        // With no payment recorded, buttons 7 and 8 stay visible and lock 5 stays on.
        Assert.True(m.MainMenuBtns[7].activeSelf);
        Assert.True(m.MainMenuBtns[8].activeSelf);
    }

    [Fact]
    public void BoughtLevelsUnlockEveryLevelOnce()
    {
        MainMenu m = Play.Menu();
        IAPStore.MarkBought("unlock_levels");
        m.UnlockLevels();
        Engine.Frame();
        Assert.DoesNotContain(m.LvlLocks, l => l.activeSelf);
        Assert.All(m.LevelNames, k => Assert.Equal(1, PlayerPrefs.GetInt(k)));
        // The level unlock saves 1 for every level name and hides button 8.
        Assert.False(m.MainMenuBtns[8].activeSelf);
        m.LvlLocks[0].SetActive(true);
        Engine.Frame();
        // A lock turned back on by hand is still on after the next frame, so the unlock is applied
        // once rather than every frame.
        Assert.True(m.LvlLocks[0].activeSelf);
    }

    [Fact]
    public void RestoreBringsBackBoughtRemoveAds()
    {
        MainMenu m = Play.Menu();
        IAPStore.MarkBought("remove_ads");
        m.Restore();
        Engine.Frame();
        Assert.False(m.MainMenuBtns[7].activeSelf);
        // Restoring the remove-ads purchase hides button 7, and button 8 stays because levels were
        // not bought.
        Assert.True(m.MainMenuBtns[8].activeSelf);
    }

    [Fact]
    public void MoreSharesTheStoreLink()
    {
        MainMenu m = Play.Menu();
        TextWriter console = Console.Out;
        StringWriter shared = new StringWriter();
        // Console output is captured while More runs and restored before the assertion, so the
        // shared store text can be checked.
        Console.SetOut(shared);
        m.More();
        Console.SetOut(console);
        Assert.Contains("https://play.google.com/store/apps/details?id=", shared.ToString());
    }
}
