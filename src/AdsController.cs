using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Answers the ad flags that the menu and the levels save in PlayerPrefs: a reward video on
/// "RewardAdCallDB", an interstitial on each of the other three unless "RemoveAds" is 1.
/// </summary>
public class AdsController : MonoBehaviour {

    // Update is called once per frame
    void Update () {
        // MainMenu.Start initializes the ad service; AdsCheck tells the scripts that ads can show.
        if (Advertisement.isInitialized)
        {
            PlayerPrefs.SetInt("AdsCheck", 1);
        }
        if (PlayerPrefs.GetInt("RewardAdCallDB") == 1)
        {
            PlayerPrefs.SetInt("RewardAdCallDB", 0);
            ShowOptions options = new ShowOptions();
            options.resultCallback = RewardResult;
            Advertisement.Show("rewardedVideo", options);
        }
        ShowInterstitial("LvlFailedAdCallDB");
        ShowInterstitial("LvlCompleteAdCallDB");
        ShowInterstitial("PauseAdCallDB");
    }

    void ShowInterstitial(string flag)
    {
        if (PlayerPrefs.GetInt(flag) == 1)
        {
            PlayerPrefs.SetInt(flag, 0);
            if (PlayerPrefs.GetInt("RemoveAds") != 1)
            {
                Advertisement.Show("video");
            }
        }
    }

    // Only a finished video pays; MainMenu.Update adds the coins.
    void RewardResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            PlayerPrefs.SetInt("RewardWacthed", 1);
        }
    }
}
