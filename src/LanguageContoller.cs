/*
 * Handles menu language. Start stores a Chinese flag in PlayerPrefs from the device language
 * unless a flag is already saved. Update rewrites the menu labels every frame from that flag, so
 * the public Chineese and NoChineese switches take effect on the next frame. Start also hides
 * three highlighters once HighlightersOFF is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageContoller : MonoBehaviour {

    /// <summary>
    /// Static and overwritten in each Start, so it holds the language read by the most recent
    /// instance.
    /// </summary>
    public  static SystemLanguage SL;

    public Sprite[] GoBtnImg;
    public GameObject GoBtn;
    public Sprite[] MoreBtnImg;
    public GameObject MoreBtn;
	public GameObject MoreBtn2;
	public Sprite[] OptionBtnImg;
    public GameObject OptionBtn;
    public Sprite[] OptionBackImg;
    public GameObject OptionBackImgPanel;
    public Sprite[] selectLevelImg;
    public GameObject SelectLevelBackImg;
    public GameObject SelectLevelBackImg1;
    public Sprite[] StoreImg;
    public GameObject GOBtn;
    public Sprite[] BuyImg;
    public GameObject BuyBtn;

    public GameObject Go_highlighter;
    public GameObject Play_highlighter;
    public GameObject Level1_highlighter;

    // Use this for initialization
    void Start () {
        // The device language sets the flag only while no choice is saved, so a choice made with
        // Chineese or NoChineese lasts across menu loads.
        SL = Application.systemLanguage;
        if (!PlayerPrefs.HasKey("Chineese"))
        {
            if (SL == SystemLanguage.Chinese || SL == SystemLanguage.ChineseSimplified || SL == SystemLanguage.ChineseTraditional)
            {
                PlayerPrefs.SetInt("Chineese", 1);
            }
            else
            {
                PlayerPrefs.SetInt("Chineese", 0);
            }
        }
        // GameManager.Start sets HighlightersOFF to 1, so these highlighters stay visible only
        // until a level has been started.
        if (PlayerPrefs.GetInt("HighlightersOFF") == 1)
        {
            Go_highlighter.SetActive(false);
            Play_highlighter.SetActive(false);
            Level1_highlighter.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
        // Both branches write every label on every frame, so any text set elsewhere on these
        // objects is overwritten straight away.
        if (PlayerPrefs.GetInt("Chineese") == 1)
        {
            GoBtn.GetComponent<Text>().text = "玩";
            MoreBtn.GetComponent<Text>().text = "分享";
			MoreBtn2.GetComponent<Text>().text = "更多";
			OptionBtn.GetComponent<Text>().text = "設置";
            GOBtn.GetComponent<Text>().text = "商店";
            BuyBtn.GetComponent<Text>().text = "購買";
            OptionBackImgPanel.GetComponent<Text>().text = "設置";
            SelectLevelBackImg.GetComponent<Text>().text = "等級選擇";
            SelectLevelBackImg1.GetComponent<Text>().text = "等級選擇";
        }
        else
        {
            GoBtn.GetComponent<Text>().text = "Play";
            MoreBtn.GetComponent<Text>().text = "Share";
			MoreBtn2.GetComponent<Text>().text = "More";
			OptionBtn.GetComponent<Text>().text = "Settings";
            GOBtn.GetComponent<Text>().text = "Next";
            BuyBtn.GetComponent<Text>().text = "Buy";
            OptionBackImgPanel.GetComponent<Text>().text = "Settings";
            SelectLevelBackImg.GetComponent<Text>().text = "level selection";
            SelectLevelBackImg1.GetComponent<Text>().text = "level selection";
        }
    }

    public void Chineese()
    {
        PlayerPrefs.SetInt("Chineese", 1);
    }

    public void NoChineese()
    {
        PlayerPrefs.SetInt("Chineese", 0);
    }
}
