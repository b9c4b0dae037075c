/*
 * Runs a level's flow. Start resets audio and time scale, logs a level-start analytics event and
 * hides the info text after four seconds. Trigger scripts call LevelComplete followed by
 * CheckTime, or LevelFail; these show result panels, mute audio, set PlayerPrefs ad flags and
 * record analytics. CheckTime turns the TimeController's timer into a score, stars and money.
 * Pause, resume, restart, next-level, menu and camera-switch methods serve as public entry points
 * for the UI, and LevelCompleteBool stops a later fail from triggering the fail effects.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class GameManager : MonoBehaviour {

    public GameObject LevelFailUI;
    public GameObject LevelCompleteUI;
    public GameObject LevelPauseUI;
    public GameObject InfoText;
    public GameObject MainCamera;
	/// <summary>
	/// Looked up by name in Start, and only toggled while PlayerPrefs "Carrss" is 1.
	/// </summary>
	private GameObject InCarcamera;
    public float BestTime;
    public float GoodTime;
    public float AverageTime;
    private int minutes;
    private int seconds;
    private int fraction;
    public float timer;
    public int[] points;
    public Text Score;
    public Text UserTime;
    public TimeController TC;
    public GameObject[] Stars;

	private bool LevelCompleteBool;

	// Use this for initialization
	void Start () {
		AudioListener.volume = 1;
		Handheld.StopActivityIndicator();
        Time.timeScale = 1;
        Invoke("hideInfoText", 4);
		LevelCompleteBool = false;

		// GameObject.Find returns only active objects, so this lookup must happen before anything
		// hides that object.
		InCarcamera = GameObject.Find("InCameraScript");
		
		if (Application.loadedLevelName != "MainMenu" && PlayerPrefs.GetInt("Carrss") == 1)
		{
			InCarcamera.SetActive(false);
		}
		// LanguageContoller.Start reads this and hides its menu highlighters once any level using
		// this manager has started.
		PlayerPrefs.SetInt("HighlightersOFF", 1);

        int level = Application.loadedLevel;
        // The scene index is appended to the name; for example, scene 4 logs "level_start4" with
        // level_num 4.
        string eventName = "level_start" + level;
        var eventData = new Dictionary<string, object>();
        eventData.Add("level_num", level);
        Analytics.CustomEvent(eventName, eventData);

        Analytics.CustomEvent("LevelStartScreen");
    }


    // Update is called once per frame
    void Update()
    {
	}

    public void CheckTime()
    {
        // The checks run in order and the first match wins. A time at or under BestTime gives
        // points[0] and all stars, at or under GoodTime gives points[1] and two stars, and
        // anything else gives points[2] and one star.
        if (TC.timer <= BestTime)
        {
            Score.text = points[0].ToString();
            foreach (GameObject star in Stars)
                star.SetActive(true);
        }
        else if (TC.timer <= GoodTime)
        {
            Score.text = points[1].ToString();
			Stars[0].SetActive(true);
			Stars[1].SetActive(true);
		}
        else
        {
            Score.text = points[2].ToString();
            Stars[0].SetActive(true);
        }
        // Money grows by the score parsed back from the label that was just set.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + int.Parse(Score.text));

        timer = TC.timer;
        // Casting to int before dividing drops the fraction. For example, 75.456 s gives 1 minute,
        // 15 seconds and (int)7545.6 % 100 = 45, shown as 01:15:45.
        minutes = (int)timer / 60;
        seconds = (int)timer % 60;
        fraction = (int)(timer * 100) % 100;

        UserTime.text = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);

    }
    void hideInfoText()
    {
        InfoText.SetActive(false);
    }

    public void LevelFail()
    {
        LevelFailUI.SetActive(true);

		// The fail panel always shows, but once the level is complete the ad flag, muting and fail
		// analytics are all skipped.
		if (!LevelCompleteBool)
		{ 
        // Scenes 1, 2, 3 and 5 never set the fail ad flag.
        if (PlayerPrefs.GetInt("AdsCheck") == 1 && Application.loadedLevel != 1 && Application.loadedLevel != 2 && Application.loadedLevel != 3 && Application.loadedLevel != 5)
        {
            PlayerPrefs.SetInt("LvlFailedAdCallDB", 1);
        }
        AudioListener.volume = 0f;

        int level = Application.loadedLevel;
        string eventName = "level_failed" + level;
        var eventData = new Dictionary<string, object>();
        eventData.Add("level_num", level);
        Analytics.CustomEvent(eventName, eventData);

        Analytics.CustomEvent("LevelFailedScreen");
        }
    }

    public void LevelComplete()
    {
        // Records the scene as completed, using its own name as the key.
        PlayerPrefs.SetInt(Application.loadedLevelName, 1);
        LevelCompleteUI.SetActive(true);
        // Time freezes one second later through timePause, so the panel appears first. Invoke runs
        // on scaled time, so this relies on the time scale not already being 0.
        Invoke("timePause", 1.0f);
        AudioListener.volume = 0f;

        // Unlike the fail and pause checks, this one does not exclude scene 2.
        if (PlayerPrefs.GetInt("AdsCheck") == 1 && Application.loadedLevel != 1 && Application.loadedLevel != 3 && Application.loadedLevel != 5)
        {
            PlayerPrefs.SetInt("LvlCompleteAdCallDB", 1);
        }
        LevelCompleteBool = true;
        

        int level = Application.loadedLevel;
        string eventName = "level_complete" + level;
        var eventData = new Dictionary<string, object>();
        eventData.Add("level_num", level);
        Analytics.CustomEvent(eventName, eventData);

        Analytics.CustomEvent("LevelCompleteScreen");

    }

    public void Next()
    {
        // When an RCC_Camera is present, it is switched off before the next scene loads.
        if (MainCamera.GetComponent<RCC_Camera>()) 
        {
			MainCamera.GetComponent<RCC_Camera>().enabled = false;
		}
        Time.timeScale = 1f;
        LoadNextLevel(Application.loadedLevel + 1);

    }

    public void Restart()
    {
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }
    private void LoadNextLevel(int i)
    {
        // Scene 35 is the last level and returns to scene 0.
        if (Application.loadedLevel == 35)
        {
            Application.LoadLevel(0);
        }
        else
        {
            Application.LoadLevel(i);
        }

    }

    public void ChangeCamera()
    {
        if (MainCamera.activeSelf)
        {
			if (PlayerPrefs.GetInt("Carrss") == 1)
			{
				InCarcamera.SetActive(true);
			}
			MainCamera.SetActive(false);
        }
        else
        {
			if (PlayerPrefs.GetInt("Carrss") == 1)
			{
				InCarcamera.SetActive(false);
			}
			MainCamera.SetActive(true);
        }
    }

    public void MainMenu()
    {
        Time.timeScale = 1f;
        Application.LoadLevel("MainMenu");
    }

    public void LevelPause()
    {
        LevelPauseUI.SetActive(true);
        if (PlayerPrefs.GetInt("AdsCheck") == 1 && Application.loadedLevel != 1 && Application.loadedLevel != 2 && Application.loadedLevel != 3 && Application.loadedLevel != 5)
        {
            PlayerPrefs.SetInt("PauseAdCallDB", 1);
        }
        AudioListener.volume = 0f;
        // A tiny non-zero scale makes time-scaled motion almost stop without reaching 0; Resume
        // sets it back to 1.
        Time.timeScale = 0.0001f;
    }

    public void Resume()
    {
        AudioListener.volume = 1f;
        Time.timeScale = 1f;
        LevelPauseUI.SetActive(false);
    }

    /// <summary>
    /// Public so that Invoke from LevelComplete can reach it by name. The full stop lasts until
    /// Next, Restart, MainMenu or Resume sets the scale back to 1.
    /// </summary>
    public void timePause()
    {
        Time.timeScale = 0f;
    }
}
