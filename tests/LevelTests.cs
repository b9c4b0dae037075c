/*
 * Checks the level scene against the level scripts: scenes are set up through Play's helpers,
 * frames are played with Engine, triggers are touched, and objects, PlayerPrefs, time scale,
 * volume, analytics events and the ad stub's state are read back. The tests rely on the order
 * inside Frame (load a pending scene, Start new scripts, send trigger messages, Update, then run
 * due timed work), so most assertions follow a Frame or Run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using Xunit;

public class LevelTests
{
    [Fact]
    public void VehicleChosenInTheGarageIsTheOneTheLevelShows()
    {
        CarSelectionMenu g = Play.Garage(Play.Menu(("bike1", 1)));
        // The test expects five presses from the garage's starting vehicle to land on bike1, index
        // 5 of Scenes.Vehicles.
        for (int k = 0; k < 5; k++)
            g.RightArrow();
        Application.LoadLevel(1);
        // One Frame is enough, because a pending load runs at the start of Frame, before new
        // scripts get Start.
        Engine.Frame();
        DisplayingSelectedCars d = Play.Get<DisplayingSelectedCars>("Level");
        Assert.Equal(new[] { "bike1" }, d.Cars.Where(c => c.activeSelf).Select(c => c.name));
        Assert.Same(d.Cars[5].transform, d.CamObj2.target);
        Assert.Same(d.Bikers[0].transform, d.CamObj2.BikerMan);
        Assert.True(d.BikeCameraObj.activeSelf);
        Assert.False(d.CarCamera.activeSelf);
        Assert.True(d.control_ui.activeSelf);
        Assert.True(Play.Shown(d.Bike_Accel));
        Assert.False(Play.Shown(d.Car_Accel));
        Assert.False(Play.Shown(d.Car_ResetBtn));
    }

    [Fact]
    public void LevelStartShowsTheSavedCarAndRestoresTimeAndSound()
    {
        Play.Level(4, ("Car", 4));
        // Time and sound are zeroed and the level is reloaded, so the asserts below show the
        // level's start restoring both to 1.
        Time.timeScale = 0;
        AudioListener.volume = 0;
        Application.LoadLevel(4);
        Engine.Frame();
        GameManager gm = Play.Get<GameManager>("Level");
        DisplayingSelectedCars d = Play.Get<DisplayingSelectedCars>("Level");
        Assert.Equal(new[] { "BlackCar" }, d.Cars.Where(c => c.activeSelf).Select(c => c.name));
        Assert.Same(d.Cars[3].transform, d.camObj.playerCar);
        Assert.True(d.CarCamera.activeSelf);
        Assert.True(Play.Shown(d.Car_Accel));
        Assert.False(Play.Shown(d.Bike_Accel));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("HighlightersOFF"));
        // The first two entries are passed over so that only the reload's pair is compared.
        Assert.Equal(new[] { "level_start4", "LevelStartScreen" }, Analytics.sent.Skip(2).Select(e => e.Key));
        Assert.Equal(4, Analytics.sent[2].Value["level_num"]);
        // The info text is shown at 3.9 seconds and gone by 4.1, so it hides near the 4-second
        // mark of scaled time.
        Engine.Run(3.9f);
        Assert.True(gm.InfoText.activeSelf);
        Engine.Run(0.2f);
        Assert.False(gm.InfoText.activeSelf);
    }

    [Fact]
    public void TimedFinishCompletesOnceWithTheTiersResult()
    {
        GameManager gm = Play.Level(1, ("Money", 50));
        Engine.Run(20);
        Play.Touch("Finish");
        Engine.Run(0.5f);
        Assert.True(gm.LevelCompleteUI.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Lvl1.0"));
        Assert.All(gm.Stars, s => Assert.True(s.activeSelf));
        Assert.Equal("300", gm.Score.text);
        // The text is minutes, seconds and hundredths. The frames counted outside Run(20) add the
        // 3 hundredths.
        Assert.Equal("00:20:03", gm.UserTime.text);
        Assert.Equal(0, AudioListener.volume);
        // Volume drops at once, but time is still running half a second later; a second after that
        // it has stopped.
        Assert.NotEqual(0, Time.timeScale);
        Engine.Run(1);
        Assert.Equal(0, Time.timeScale);
        // This is the 50 saved coins plus the 300 points for the best tier.
        Assert.Equal(350, PlayerPrefs.GetInt("Money"));
        // The trigger keeps getting OnTriggerStay every frame, yet the completion event is sent
        // only once.
        Assert.Single(Analytics.sent, e => e.Key == "level_complete1");
    }

    [Theory]
    [InlineData(30f, 3, "300", "00:30:00")]
    [InlineData(45f, 2, "200", "00:45:00")]
    [InlineData(83.456f, 1, "100", "01:23:45")]
    public void CheckTimeGivesStarsPointsAndTimeText(float timer, int stars, string points, string time)
    {
        GameManager gm = Play.Level(2);
        // Setting the timer and calling CheckTime directly skips playing the level. 83.456 seconds
        // is 1 minute, 23 seconds and 45 hundredths, with the rest dropped.
        gm.TC.timer = timer;
        gm.CheckTime();
        Assert.Equal(stars, gm.Stars.Count(s => s.activeSelf));
        Assert.Equal(points, gm.Score.text);
        Assert.Equal(int.Parse(points), PlayerPrefs.GetInt("Money"));
        Assert.Equal(time, gm.UserTime.text);
    }

    [Theory]
    [InlineData("FailZone")]
    [InlineData("Tyres")]
    public void FailByTriggerOrByAWheelOnTyres(string cause)
    {
        GameManager gm = Play.Level(4);
        Engine.Frame();
        Assert.False(gm.LevelFailUI.activeSelf);
        if (cause == "Tyres")
            Play.Get<WheelCollider>("Wheel").ground = Play.Get<Collider>("Tyres");
        else
            Play.Touch(cause);
        Engine.Frame();
        Assert.True(gm.LevelFailUI.activeSelf);
        Assert.Equal(0, AudioListener.volume);
        Assert.Contains(Analytics.sent, e => e.Key == "level_failed4");
        Assert.Contains(Analytics.sent, e => e.Key == "LevelFailedScreen");
    }

    [Fact]
    public void FailAfterCompletionShowsOnlyTheUI()
    {
        GameManager gm = Play.Level(4);
        Play.Touch("Finish");
        Engine.Run(0.1f);
        // Volume is set back to 1 so the assert can tell whether the late fail mutes again.
        AudioListener.volume = 1;
        Play.Touch("FailZone");
        Engine.Frame();
        Assert.True(gm.LevelFailUI.activeSelf);
        Assert.Equal(1, AudioListener.volume);
        Assert.DoesNotContain(Analytics.sent, e => e.Key.StartsWith("level_failed"));
    }

    [Theory]
    [InlineData(4, 0, true)]
    [InlineData(4, 1, false)]
    [InlineData(1, 0, false)]
    public void FailAsksForOneInterstitialUnlessAdsAreRemoved(int level, int removeAds, bool shown)
    {
        Play.Level(level, ("AdsCheck", 1), ("RemoveAds", removeAds));
        Play.Touch("FailZone");
        Engine.Frame();
        // The ad stub reports showing for one frame after the request. The extra frames let it
        // answer and stop.
        Assert.Equal(shown, Advertisement.isShowing);
        Engine.Frame();
        Engine.Frame();
        Assert.False(Advertisement.isShowing);
    }

    [Fact]
    public void PauseResumeCameraRestartNextAndMenu()
    {
        GameManager gm = Play.Level(30, ("AdsCheck", 1));
        gm.LevelPause();
        Assert.True(gm.LevelPauseUI.activeSelf);
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Engine.Frame();
        Assert.True(Advertisement.isShowing);
        gm.Resume();
        Assert.False(gm.LevelPauseUI.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        gm.ChangeCamera();
        Assert.False(gm.MainCamera.activeSelf);
        gm.ChangeCamera();
        Assert.True(gm.MainCamera.activeSelf);
        gm.Restart();
        Engine.Frame();
        Assert.Equal(30, Application.loadedLevel);
        Assert.NotSame(gm, Play.Get<GameManager>("Level"));
        gm = Play.Get<GameManager>("Level");
        gm.Next();
        // Next turns the car camera off at once, while the next level is built only in the
        // following Frame.
        Assert.False(gm.MainCamera.GetComponent<RCC_Camera>().enabled);
        Engine.Frame();
        Assert.Equal(31, Application.loadedLevel);
        // Scene 35 is the last level, so Next from it goes back to scene 0, the menu.
        Play.Level(35).Next();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
        gm = Play.Level(3);
        Time.timeScale = 0;
        gm.MainMenu();
        Assert.Equal(1, Time.timeScale);
        Engine.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void ResetCarLiftsTheSavedCarAndSetsItUpright()
    {
        Play.Level(1, ("Car", 2));
        DisplayingSelectedCars d = Play.Get<DisplayingSelectedCars>("Level");
        d.Cars[1].transform.position = new Vector3(1, 2, 3);
        d.Cars[1].transform.rotation = new Quaternion(0, 0, 1, 0);
        d.resetCar();
        // The saved car is Cars[1] for "Car" 2. Reset lifts it 3 units, moving y from 2 to 5, and
        // sets its rotation to identity.
        Assert.Equal(new Vector3(1, 5, 3), d.Cars[1].transform.position);
        Assert.Equal(Quaternion.identity, d.Cars[1].transform.rotation);
    }
}
