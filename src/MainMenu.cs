/*
 * Drives the main menu scene: at Start it restores saved settings, level locks, the coin total and
 * the daily reward state from PlayerPrefs and paints them onto the UI, and afterwards each public
 * method serves as a button handler. PlayerPrefs is the shared state between this menu and the
 * rest of the game, and Update polls it every frame to apply purchases and paid rewards that other
 * code writes there. Level buttons check a per-level unlock key, then load the scene whose build
 * index matches the level number. Store, options and level selection panels are swapped by
 * toggling the MainMenuBtns group and the daily reward button together. Purchases go through
 * IAPStore and only set flags; Update does the visible work on the next frame.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{

	/// <summary>
	/// Holds the build index of the scene being loaded; each LevelN handler sets it to N just
	/// before Application.LoadLevel.
	/// </summary>
	public int LevelNo;
	/// <summary>
	/// Menu buttons shown and hidden as one group; Update relies on index 7 being the remove-ads
	/// button and index 8 the unlock-levels button, so the array needs at least nine entries.
	/// </summary>
	public GameObject[] MainMenuBtns;

	public GameObject OptionPanel;
	/// <summary>
	/// Each two-sprite pair in this class uses index 0 for "on/selected" and index 1 for "off/not
	/// selected"; the toggle handlers compare the button's current sprite against these references
	/// to decide state, so both entries must be distinct sprites.
	/// </summary>
	public Sprite[] Sound;
	public GameObject SoundBtn;
	public Sprite[] Vibration;
	public GameObject VibrationBtn;
	public Sprite[] ArrowImg;
	public GameObject ArrowBtn;
	public Sprite[] TiltImg;
	public GameObject TiltBtn;
	public Sprite[] SteeringImg;
	public GameObject SteeringBtn;
	public GameObject LevelSelection1;
	public GameObject levelSelection2;
	public GameObject CSM;
	public GameObject CarMenuCamera;
	public GameObject MainCamera;
	/// <summary>
	/// Lock overlays, one per level after the first: LvlLocks[k] hides once PlayerPrefs key
	/// "Lvl1.k" is 1, so Start needs at least 34 entries.
	/// </summary>
	public GameObject[] LvlLocks;
	public Text Money;
	public GameObject Coins;

	public GameObject DailyRewardVideo;
	/// <summary>
	/// Static, so it survives scene loads; in the code shown it is only reset to false by Start.
	/// </summary>
	public static bool LoadAd;

	[SerializeField] public string UnityAdIDAndroid = "YOUR_UNITY_ADS_GAME_ID";

    /// <summary>
    /// Last date the daily reward was offered; stays at DateTime's default (MinValue) when no
    /// PlayDate has been saved.
    /// </summary>
    DateTime oldDate;

	public SelectCar ObjSc;

    /// <summary>
    /// Set by Store and cleared in Start; GOBtn reads it to know whether the car store was opened
    /// during this visit to the menu.
    /// </summary>
    public bool storePressed;

    public Text AdInfo;

    /// <summary>
    /// PlayerPrefs keys written to 1 by Update when the level unlock purchase is present; these are
    /// expected to be the "Lvl1.k" keys the level buttons check.
    /// </summary>
    public string[] LevelNames;
    /// <summary>
    /// Guards Update so the unlock writes run once per scene load instead of every frame; Start
    /// resets it, so the writes repeat each time the menu is entered.
    /// </summary>
    private bool Unlocklevels;

    public GameObject UnlockLevelsBtn;
    public GameObject RemoveAdsBtn;
    public Text CarInfo;

    void Awake()
    {
    }

    void Start()
    {
        // Stops the loading spinner that the Load coroutine starts before a level loads, so it
        // does not stay visible once the menu is back.
        Handheld.StopActivityIndicator();
        // Resets game speed in case the previous scene left it paused or slowed; WaitForAd also
        // changes it.
        Time.timeScale = 1;

        Advertisement.Initialize(UnityAdIDAndroid);

        Unlocklevels = false;
        LoadAd = false;

        // Runs before the reward-button checks below so that a new day can reactivate the button
        // and clear RewardVideo first.
        dayCheck();

        //Game Objects''' Functions Starts Here
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            SoundBtn.GetComponent<Image>().sprite = Sound[0];
            AudioListener.pause = false;
        }
        else
        {
            SoundBtn.GetComponent<Image>().sprite = Sound[1];
            AudioListener.pause = true;
        }
        if (PlayerPrefs.GetInt("Vibration") == 0)
        {
            VibrationBtn.GetComponent<Image>().sprite = Vibration[0];
        }
        else
        {
            VibrationBtn.GetComponent<Image>().sprite = Vibration[1];
        }
        // "Controlls" stores the chosen scheme: 0 arrows, 1 tilt, 2 steering wheel. Exactly one
        // button gets its index-0 sprite; a missing key reads as 0, so arrows are the default.
        if (PlayerPrefs.GetInt("Controlls") == 2)
        {
            ArrowBtn.GetComponent<Image>().sprite = ArrowImg[1];
            TiltBtn.GetComponent<Image>().sprite = TiltImg[1];
            SteeringBtn.GetComponent<Image>().sprite = SteeringImg[0];
        }
        if (PlayerPrefs.GetInt("Controlls") == 1)
        {
            TiltBtn.GetComponent<Image>().sprite = TiltImg[0];
            ArrowBtn.GetComponent<Image>().sprite = ArrowImg[1];
            SteeringBtn.GetComponent<Image>().sprite = SteeringImg[1];
        }
        if (PlayerPrefs.GetInt("Controlls") == 0)
        {
            SteeringBtn.GetComponent<Image>().sprite = SteeringImg[1];
            TiltBtn.GetComponent<Image>().sprite = TiltImg[1];
            ArrowBtn.GetComponent<Image>().sprite = ArrowImg[0];
        }
        storePressed = false;
        // Each saved "Lvl1.k" flag of 1 removes the lock over the button of level k+2; level 1 has
        // no lock or key.
        if (PlayerPrefs.GetInt("Lvl1.0") == 1)
        {
            LvlLocks[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.1") == 1)
        {
            LvlLocks[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.2") == 1)
        {
            LvlLocks[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.3") == 1)
        {
            LvlLocks[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.4") == 1)
        {
            LvlLocks[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.5") == 1)
        {
            LvlLocks[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.6") == 1)
        {
            LvlLocks[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.7") == 1)
        {
            LvlLocks[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.8") == 1)
        {
            LvlLocks[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.9") == 1)
        {
            LvlLocks[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.10") == 1)
        {
            LvlLocks[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.11") == 1)
        {
            LvlLocks[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.12") == 1)
        {
            LvlLocks[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.13") == 1)
        {
            LvlLocks[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.14") == 1)
        {
            LvlLocks[14].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.15") == 1)
        {
            LvlLocks[15].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.16") == 1)
        {
            LvlLocks[16].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.17") == 1)
        {
            LvlLocks[17].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.18") == 1)
        {
            LvlLocks[18].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.19") == 1)
        {
            LvlLocks[19].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.20") == 1)
        {
            LvlLocks[20].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.21") == 1)
        {
            LvlLocks[21].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.22") == 1)
        {
            LvlLocks[22].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.23") == 1)
        {
            LvlLocks[23].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.24") == 1)
        {
            LvlLocks[24].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.25") == 1)
        {
            LvlLocks[25].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.26") == 1)
        {
            LvlLocks[26].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.27") == 1)
        {
            LvlLocks[27].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.28") == 1)
        {
            LvlLocks[28].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.29") == 1)
        {
            LvlLocks[29].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.30") == 1)
        {
            LvlLocks[30].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.31") == 1)
        {
            LvlLocks[31].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.32") == 1)
        {
            LvlLocks[32].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Lvl1.33") == 1)
        {
            LvlLocks[33].SetActive(false);
        }
        // The coin total is shown as text and parsed back below, so Money.text must hold only the
        // number at this point.
        Money.text = "" + PlayerPrefs.GetInt("Money");

        // A reward already collected, with dayCheck not having found a new day, keeps the button
        // hidden.
        if (PlayerPrefs.GetInt("RewardVideo") == 1)
        {
            DailyRewardVideo.SetActive(false);
        }
        // AdInfo is the "reward received" label; Update enables it only after a reward is paid.
        AdInfo.enabled = false;

        // Shows CarInfo for 3 seconds when coins are between 1000 and 33000 inclusive; the four
        // branches cover adjacent ranges with the same action, so for example 2500 enters the
        // 2000–2600 branch and 999 or 40000 show nothing.
        if (Convert.ToInt64(Money.text) == 1000)
        {
            CarInfo.enabled = true;
            Debug.Log("In 1000");
            // Invoke looks the method up by name, so renaming HidingCarInfo silently stops the
            // label from hiding.
            Invoke("HidingCarInfo", 3f);
        }
        else if(Convert.ToInt64(Money.text) > 1000  && Convert.ToInt64(Money.text) <= 2000)
        {
            CarInfo.enabled = true;
            Debug.Log("In above 1000 and less than 2000");
            Invoke("HidingCarInfo", 3f);
        }
        else if (Convert.ToInt64(Money.text) > 2000 && Convert.ToInt64(Money.text) <= 2600)
        {
            CarInfo.enabled = true;
            Debug.Log("In above 2000 and less than 2600");
            Invoke("HidingCarInfo", 3f);
        }
        else if (Convert.ToInt64(Money.text) > 2600 && Convert.ToInt64(Money.text) <= 33000)
        {
            CarInfo.enabled = true;
            Debug.Log("In above 2600 and less than 33000");
            Invoke("HidingCarInfo", 3f);
        }
        //Game Objects''' Functions Ends Here
    }

    void Update()
    {
        // Polled each frame so that a purchase or restore made by UnlockLevels or Restore takes
        // effect on the next frame without any other signal.
        if (PlayerPrefs.GetInt("UnlockAds") == 1)
        {
            if (!Unlocklevels)
            {
                foreach (var level in LevelNames)
                {
                    PlayerPrefs.SetInt(level, 1);
                }

                foreach (var levelLock in LvlLocks)
                {
                    levelLock.SetActive(false);
                }

                Unlocklevels = true;
            }

            // The unlock-levels button is hidden on every frame the purchase is present, which
            // also undoes MainMenuBtns group toggles that reactivate it.
            MainMenuBtns[8].SetActive(false);
        }

        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            // Same for the remove-ads button: any handler that reactivates all MainMenuBtns is
            // corrected on the next frame.
            MainMenuBtns[7].SetActive(false);
        }

        // The RewardWacthed flag is cleared where the 100 coins are added, so a finished video pays
        // once, and AdInfo is hidden 3 seconds later. RewardVideo keeps the reward button hidden
        // until dayCheck clears it.
        if (PlayerPrefs.GetInt("RewardWacthed") == 1)
        {
            PlayerPrefs.SetInt("RewardWacthed", 0);
            PlayerPrefs.SetInt("RewardVideo", 1);
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 100);
            Money.text = "" + PlayerPrefs.GetInt("Money");
            AdInfo.enabled = true;
            DailyRewardVideo.SetActive(false);
            // HidingAdInfo is called by name after 3 seconds, so its name must stay as written.
            Invoke("HidingAdInfo",3f);
        }
    }

    public void HidingCarInfo()
    {
        CarInfo.enabled = false;
    }

    /// <summary>
    /// Decides whether the daily reward video is offered, comparing now with the saved PlayDate and
    /// resetting the reward flag when at least one whole day has passed.
    /// </summary>
    public void dayCheck()
	{
        string PlayDate = PlayerPrefs.GetString("PlayDate");

        //Converting In Date Format
        if (!String.IsNullOrEmpty(PlayDate))
        {
            // Parses with the current culture, matching Convert.ToString below; a string saved
            // under one culture setting may not parse under another.
            oldDate = Convert.ToDateTime(PlayDate);
            Debug.Log("asdasd");
        }
        else
        {
            Debug.Log("Value of PlayDate: " + PlayDate);
            Debug.Log("Value of PlayDate: " +  oldDate);
        }

        //Getting Current Date
        DateTime todaydate = DateTime.Now;

        Debug.Log("LastDay: " + oldDate);
        Debug.Log("CurrDay: " + todaydate);

        //Converting Difference of Dates
        TimeSpan difference = todaydate.Subtract(oldDate);

        Debug.Log("Time Difference " + difference);

        // Days counts whole 24-hour periods only: saved at 10:00 and checked at 09:00 the next day
        // gives 23 hours, Days = 0, and no reward.
        if (difference.Days >= 1)
        {
            DailyRewardVideo.SetActive(true);
            // This clears RewardVideo, which Start, OptionBack and the back buttons read, so the
            // reward can be watched again.
            PlayerPrefs.SetInt("RewardVideo", 0);
            Debug.Log("In Condition");

            string CurrentDate = Convert.ToString(todaydate);
            // PlayDate only moves forward when a reward is offered, so the next 24-hour window is
            // counted from this moment, not from the last launch.
            PlayerPrefs.SetString("PlayDate", CurrentDate);
        }
    }

    //SceneLoadAndAds Functions Starts Here
    public void Level1()
    {
        // Level 1 has no unlock check and is always playable.
        LevelNo = 1;
		LevelSelection1.SetActive(false);
		// Application.LoadLevel takes a build index, so scenes must sit in the build settings at
		// the same index as their level number.
		Application.LoadLevel(LevelNo);
		// The coroutine only shows the device spinner while the next scene loads; Start stops it
		// when the menu is loaded again.
		StartCoroutine (Load ());
    }
    public void Level2()
    {
        // Each later level N is gated by key "Lvl1.(N-2)", the same key Start uses to hide
        // LvlLocks[N-2].
        if (PlayerPrefs.GetInt("Lvl1.0") == 1)
        {
            LevelNo = 2;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level3()
    {
        if (PlayerPrefs.GetInt("Lvl1.1") == 1)
        {
            LevelNo = 3;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level4()
    {
        if (PlayerPrefs.GetInt("Lvl1.2") == 1)
        {
            LevelNo = 4;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level5()
    {
        if (PlayerPrefs.GetInt("Lvl1.3") == 1)
        {
            LevelNo = 5;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level6()
    {
        if (PlayerPrefs.GetInt("Lvl1.4") == 1)
        {
            LevelNo = 6;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level7()
    {
        if (PlayerPrefs.GetInt("Lvl1.5") == 1)
        {
            LevelNo = 7;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level8()
    {
        if (PlayerPrefs.GetInt("Lvl1.6") == 1)
        {
            LevelNo = 8;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level9()
    {
        if (PlayerPrefs.GetInt("Lvl1.7") == 1)
        {
            LevelNo = 9;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level10()
    {
        if (PlayerPrefs.GetInt("Lvl1.8") == 1)
        {
            LevelNo = 10;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level11()
    {
        if (PlayerPrefs.GetInt("Lvl1.9") == 1)
        {
            LevelNo = 11;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level12()
    {
        if (PlayerPrefs.GetInt("Lvl1.10") == 1)
        {
            LevelNo = 12;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level13()
    {
        if (PlayerPrefs.GetInt("Lvl1.11") == 1)
        {
            LevelNo = 13;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level14()
    {
        if (PlayerPrefs.GetInt("Lvl1.12") == 1)
        {
            LevelNo = 14;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level15()
    {
        if (PlayerPrefs.GetInt("Lvl1.13") == 1)
        {
            LevelNo = 15;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level16()
    {
        if (PlayerPrefs.GetInt("Lvl1.14") == 1)
        {
            LevelNo = 16;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level17()
    {
        if (PlayerPrefs.GetInt("Lvl1.15") == 1)
        {
            LevelNo = 17;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level18()
    {
        if (PlayerPrefs.GetInt("Lvl1.16") == 1)
        {
            LevelNo = 18;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level19()
    {
        if (PlayerPrefs.GetInt("Lvl1.17") == 1)
        {
            LevelNo = 19;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level20()
    {
        if (PlayerPrefs.GetInt("Lvl1.18") == 1)
        {
            LevelNo = 20;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level21()
    {
        if (PlayerPrefs.GetInt("Lvl1.19") == 1)
        {
            LevelNo = 21;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level22()
    {
        if (PlayerPrefs.GetInt("Lvl1.20") == 1)
        {
            LevelNo = 22;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level23()
    {
        if (PlayerPrefs.GetInt("Lvl1.21") == 1)
        {
            LevelNo = 23;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level24()
    {
        if (PlayerPrefs.GetInt("Lvl1.22") == 1)
        {
            LevelNo = 24;
			LevelSelection1.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level25()
    {
        if (PlayerPrefs.GetInt("Lvl1.23") == 1)
        {
            LevelNo = 25;
			// Levels 25 to 35 are on the second selection page, so these handlers hide
			// levelSelection2 instead of LevelSelection1.
			levelSelection2.SetActive(false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level26()
    {
        if (PlayerPrefs.GetInt("Lvl1.24") == 1)
        {
            LevelNo = 26;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level27()
    {
        if (PlayerPrefs.GetInt("Lvl1.25") == 1)
        {
            LevelNo = 27;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level28()
    {
        if (PlayerPrefs.GetInt("Lvl1.26") == 1)
        {
            LevelNo = 28;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level29()
    {
        if (PlayerPrefs.GetInt("Lvl1.27") == 1)
        {
            LevelNo = 29;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level30()
    {
        if (PlayerPrefs.GetInt("Lvl1.28") == 1)
        {
            LevelNo = 30;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level31()
    {
        if (PlayerPrefs.GetInt("Lvl1.29") == 1)
        {
            LevelNo = 31;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level32()
    {
        if (PlayerPrefs.GetInt("Lvl1.30") == 1)
        {
            LevelNo = 32;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level33()
    {
        if (PlayerPrefs.GetInt("Lvl1.31") == 1)
        {
            LevelNo = 33;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level34()
    {
        if (PlayerPrefs.GetInt("Lvl1.32") == 1)
        {
            LevelNo = 34;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
    public void Level35()
    {
        if (PlayerPrefs.GetInt("Lvl1.33") == 1)
        {
            LevelNo = 35;
			levelSelection2.SetActive (false);
			Application.LoadLevel(LevelNo);
			StartCoroutine (Load ());
        }
    }
	/// <summary>
	/// Starts Android's large inverse-style activity indicator and waits 3 seconds; nothing runs
	/// after the wait, so the spinner is left running for whoever stops it.
	/// </summary>
	private IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedLarge);
		Handheld.StartActivityIndicator ();

		yield return new WaitForSeconds (3f);
	}
    //SceneLoadAndAds Functions Ends Here

    //SceneChangeFunctions Starts Here
    public void Store()
    {
        // Marks the store as visited for GOBtn and swaps the coin display and menu buttons for the
        // car selection view and its camera.
        storePressed = true;
        // The coin text is blanked while the store is open; BackFromCarSelection rebuilds it from
        // PlayerPrefs on return.
        Money.text = string.Empty;
        Coins.SetActive(false);
        CSM.SetActive(true);
        CarMenuCamera.SetActive(true);

        // Hiding the whole MainMenuBtns group keeps buttons from showing through the store; Update
        // may still force indices 7 and 8 off.
        foreach (GameObject button in MainMenuBtns)
        {
            button.SetActive(false);
        }
        DailyRewardVideo.SetActive(false);
    }
    /// <summary>
    /// Opens the options panel, hiding the menu buttons and reward button so only the panel takes
    /// input.
    /// </summary>
    public void Option()
	{
		foreach (GameObject button in MainMenuBtns) 
		{
			button.SetActive (false);
		}
		OptionPanel.SetActive (true);
        DailyRewardVideo.SetActive(false);
    }
	/// <summary>
	/// Reactivates every menu button, then restores the reward button according to RewardVideo
	/// instead of always showing it.
	/// </summary>
	public void OptionBack()
	{
		OptionPanel.SetActive (false);
		foreach (GameObject button in MainMenuBtns)
		{
			button.SetActive (true);
		}
        if(PlayerPrefs.GetInt("RewardVideo") == 1)
        {
            DailyRewardVideo.SetActive(false);
        }
        else
        {
            DailyRewardVideo.SetActive(true);
        }
    }
	/// <summary>
	/// The current sprite, not the saved preference, decides the toggle, so Start must set the
	/// sprite from PlayerPrefs before this can run correctly.
	/// </summary>
	public void SoundOFFON()
	{
		if (SoundBtn.GetComponent<Image> ().sprite == Sound [1]) {
			SoundBtn.GetComponent<Image> ().sprite = Sound [0];
			PlayerPrefs.SetInt ("Sound", 0);
			// AudioListener.pause silences all audio in the game, not only the menu's.
			AudioListener.pause = false;
		} else {
			SoundBtn.GetComponent<Image> ().sprite = Sound [1];
			PlayerPrefs.SetInt ("Sound", 1);
			AudioListener.pause = true;
		}
	}
	/// <summary>
	/// Only the preference and sprite change here; the value 1 in "Vibration" is left for gameplay
	/// code to read.
	/// </summary>
	public void VibrationOFFON()
	{
		if (VibrationBtn.GetComponent<Image> ().sprite == Vibration [1]) {
			VibrationBtn.GetComponent<Image> ().sprite = Vibration [0];
			PlayerPrefs.SetInt ("Vibration", 0);
		} else {
			VibrationBtn.GetComponent<Image> ().sprite = Vibration [1];
			PlayerPrefs.SetInt ("Vibration", 1);
		}
	}
	/// <summary>
	/// The three control handlers act like radio buttons: pressing the scheme already selected does
	/// nothing, and choosing another sets its button to index 0 and both others to index 1, so
	/// exactly one stays selected.
	/// </summary>
	public void SteeringControll()
	{
		if (SteeringBtn.GetComponent<Image> ().sprite == SteeringImg [1]) {
			SteeringBtn.GetComponent<Image> ().sprite = SteeringImg [0];
			ArrowBtn.GetComponent<Image> ().sprite = ArrowImg [1];
			TiltBtn.GetComponent<Image> ().sprite = TiltImg [1];
			// Steering is saved as 2, matching the value Start checks.
			PlayerPrefs.SetInt ("Controlls", 2);
		}
	}
	public void TiltControll()
	{
		if (TiltBtn.GetComponent<Image> ().sprite == TiltImg [1]) {
			TiltBtn.GetComponent<Image> ().sprite = TiltImg [0];
			ArrowBtn.GetComponent<Image> ().sprite = ArrowImg [1];
			SteeringBtn.GetComponent<Image> ().sprite = SteeringImg [1];
			// Tilt is saved as 1.
			PlayerPrefs.SetInt ("Controlls", 1);
		}
	}
	public void ArrowControll()
	{
		if (ArrowBtn.GetComponent<Image> ().sprite == ArrowImg [1]) {
			ArrowBtn.GetComponent<Image> ().sprite = ArrowImg [0];
			TiltBtn.GetComponent<Image> ().sprite = TiltImg [1];
			SteeringBtn.GetComponent<Image> ().sprite = SteeringImg [1];
			// Arrows are saved as 0, which is also the value a missing key reads as.
			PlayerPrefs.SetInt ("Controlls", 0);
		}
	}
	/// <summary>
	/// Switches between the two level selection pages; only one is active at a time.
	/// </summary>
	public void MoreLevels()
	{
		LevelSelection1.SetActive(false);
		levelSelection2.SetActive(true);
	}
	public void BackFromLevelSelection2()
	{
		LevelSelection1.SetActive(true);
		levelSelection2.SetActive (false);
	}
	/// <summary>
	/// Returns from page one to the main menu, restoring buttons and the reward button the same way
	/// OptionBack does.
	/// </summary>
	public void BackFromLevelSelection1()
	{
		LevelSelection1.SetActive (false);
		foreach (GameObject button in MainMenuBtns)
		{
			button.SetActive (true);
		}
        if (PlayerPrefs.GetInt("RewardVideo") == 1)
        {
            DailyRewardVideo.SetActive(false);
        }
        else
        {
            DailyRewardVideo.SetActive(true);
        }
    }
    /// <summary>
    /// Leaves the menu for level selection page one. ObjSc.GreenCar is called only when
    /// CarSelectionMenu.i is 0 and the store was opened during this visit.
    /// </summary>
    public void GOBtn()
    {
        if (CarSelectionMenu.i == 0 && storePressed)
        {
            ObjSc.GreenCar();
        }

        foreach (GameObject button in MainMenuBtns)
        {
            button.SetActive(false);
        }
        DailyRewardVideo.SetActive(false);
        LevelSelection1.SetActive(true);
    }
    /// <summary>
    /// Closes the store, turns its camera off and brings back the coins, menu buttons and the
    /// reward button per RewardVideo.
    /// </summary>
    public void BackFromCarSelection()
    {
        CSM.SetActive(false);
        foreach (GameObject button in MainMenuBtns)
        {
            button.SetActive(true);
        }
        CarMenuCamera.SetActive(false);
        Coins.SetActive(true);
        if (PlayerPrefs.GetInt("RewardVideo") == 1)
        {
            DailyRewardVideo.SetActive(false);
        }
        else
        {
            DailyRewardVideo.SetActive(true);
        }
        // Rebuilds the coin text that Store blanked; a purchase made in the store shows here as
        // long as it is written to the "Money" key.
        Money.text = "" + PlayerPrefs.GetInt("Money");
    }
    //SceneChangeFunctions Ends Here

    //RemoveAds/IAP Functions Starts Here
    public void Restore()
    {
        foreach (string product in IAPStore.Restore())
        {
            if (product == "unlock_levels")
            {
                PlayerPrefs.SetInt("UnlockAds", 1);
            }
            if (product == "remove_ads")
            {
                PlayerPrefs.SetInt("RemoveAds", 1);
            }
        }
    }

    public void UnlockLevels()
    {
        // The flag is only set when Buy returns true; Update hides the button and opens the levels
        // on the next frame.
        if (IAPStore.Buy("unlock_levels"))
        {
            PlayerPrefs.SetInt("UnlockAds", 1);
        }
    }
    public void RemoveAds()
    {
        if (IAPStore.Buy("remove_ads"))
        {
            PlayerPrefs.SetInt("RemoveAds", 1);
        }
    }
    //RemoveAds/IAP Functions Ends Here

    //AfterWatch VideoFunctions
    public void Yes_Click()
    {
        // Nothing happens unless "AdsCheck" is 1. Otherwise RewardAdCallDB is raised in
        // PlayerPrefs and WaitForAd slows the game while an ad is showing; the coins themselves
        // are paid in Update once RewardWacthed is set.
        if (PlayerPrefs.GetInt("AdsCheck") == 1)
        {
            PlayerPrefs.SetInt("RewardAdCallDB", 1);
            StartCoroutine(WaitForAd());
        }
    }
    /// <summary>
    /// Declining the reward only logs; the prompt is not closed here.
    /// </summary>
    public void No_Click()
    {
        Debug.Log("no button");
    }

    private void HidingAdInfo()
    {
        AdInfo.enabled = false;
    }
    //AfterWatch VideoFunctions
    //others
    public void More()
    {
        // Passes a title and the game's store link to SocialNetworks.ShareURL for sharing.
        SocialNetworks.ShareURL("City Car VS Bike Roof Jumping: ", "https://play.google.com/store/apps/details?id=com.ixnedor.car.roof.jumping");
    }

    /// <summary>
    /// Slows the game almost to a stop while an ad is on screen and then restores the speed it
    /// found.
    /// </summary>
    IEnumerator WaitForAd()
    {
        // Saved so the exact previous speed comes back afterwards, whatever it was.
        float currentTimeScale = Time.timeScale;
        // A tiny positive scale is used instead of 0, so time-scaled timers in the menu still
        // creep forward very slowly.
        Time.timeScale = 0.0001f;

        // One frame passes before isShowing is first checked; if no ad has started by then, the
        // loop ends at once and the speed is restored.
        yield return null;

        // Polled once per frame; frame yields do not depend on timeScale, so the low scale does
        // not slow this loop.
        while (Advertisement.isShowing)
            yield return null;

        Time.timeScale = currentTimeScale;
    }
}
