/*
 * Drives a menu carousel of vehicles. RightArrow and LeftArrow move the shared static index i
 * through Cars, show only the entry whose name matches Cars[i], and park every other entry at
 * LastPosition. A PlayerPrefs key with the same name as the entry, set to 1, marks it owned. Owned
 * entries call the matching method on obj and show PlayBtn, while locked ones show the lock
 * objects and write the price into the Money label. Buy reads that price back from Money.text,
 * checks it against the saved "Money" balance, and on success deducts it and stores the ownership
 * key. The remaining methods grant ownership, levels or coins directly and refresh the balance
 * labels.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Public methods take no arguments and all act on the shared index i. An arrow method has to run
/// before Buy so that Money.text holds a price for the entry at that index.
/// </summary>
public class CarSelectionMenu : MonoBehaviour
{

    /// <summary>
    /// Order matters here. The arrow methods step through this array by index, but Buy picks the
    /// ownership key from i alone: 1 BlueCar, 2 RedCar, 3 BlackCar, 4 LightBlueCar, 5 bike1, 6
    /// bike2, 7 bike3. Each slot's GameObject name must match that list for a purchase to unlock
    /// the vehicle on screen.
    /// </summary>
    public GameObject[] Cars;
    /// <summary>
    /// Shown together with PlayLevel, Coin and Image1 while a locked entry is on screen, and hidden
    /// with them once it is owned. Every method here that sets these objects gives PlayBtn the
    /// opposite state.
    /// </summary>
    public GameObject CarLocks;
    public SelectCar obj;
    /// <summary>
    /// Static, so the index is shared by every instance of this class. Start resets it to 0, and
    /// Buy acts only on the values 1 to 7.
    /// </summary>
    public static int i;
    public GameObject PlayLevel;
    public GameObject PlayBtn;
    /// <summary>
    /// Activated by Buy when the saved balance is below the price. Nothing in this class hides it
    /// again.
    /// </summary>
    public GameObject Price_Info_panl;
    /// <summary>
    /// Every entry that is not being shown is deactivated and also moved to this object's position.
    /// </summary>
    public GameObject LastPosition;
    /// <summary>
    /// Holds the price of the locked entry on screen as text, or is empty when that entry is owned.
    /// Buy parses this text, so the label is the only place the current price is kept between an
    /// arrow press and a purchase.
    /// </summary>
    public Text Money;
    /// <summary>
    /// Shows the saved "Money" balance; it is refreshed on Start, after a purchase and after coins
    /// are added.
    /// </summary>
    public Text txt_totalscor;
    public GameObject Coin;
    /// <summary>
    /// Used for its LvlLocks array and for its own Money label, which the coin methods refresh
    /// alongside txt_totalscor.
    /// </summary>
    public MainMenu lvlsel;
    public GameObject Image1;

    void Start()
    {
        // Resetting to 0 means the first RightArrow goes to index 1 and the first LeftArrow stays
        // at 0. The price label and Coin are cleared so no price shows before an arrow is pressed.
        i = 0;
        Money.text = string.Empty;
        Coin.SetActive(false);
        // GetInt returns 0 when the "Money" key was never saved, so a first run shows a balance of
        // 0.
        txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
    }
    void Update()
    {
    }

    /// <summary>
    /// Steps one entry forward. Example with 8 entries: i at 6 becomes 7; pressing again makes 8,
    /// which the check below turns back to 7, so the last slot is shown again instead of wrapping
    /// to the start.
    /// </summary>
    public void RightArrow()
    {

        i++;

        // The upper bound is the literal 7, not Cars.Length - 1. Cars needs at least 8 entries, or
        // Cars[7] below throws IndexOutOfRangeException.
        if (i >= Cars.Length)
        {
            i = 7;

        }

        // Branches pick the entry by GameObject name, not by index. If Cars[i] matches none of the
        // names, i still moves but no object or label changes.
        if (Cars[i].gameObject.name == "GreenCar")
        {
            // Activates every entry named GreenCar and deactivates the rest. The same show-one,
            // hide-and-park-the-rest loop opens every branch in both arrow methods.
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "GreenCar")
                {
                    Cars[j].SetActive(false);
                    // All hidden entries share one parking position, and the shown entry is never
                    // moved back. An entry shown again stays wherever LastPosition placed it.
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            // The green entry has no ownership key and no price branch, so it is always handled as
            // owned and passed to obj.
            obj.GreenCar();
            PlayLevel.SetActive(false);
            CarLocks.SetActive(false);
            Coin.SetActive(false);
            Image1.SetActive(false);
            Money.text = string.Empty;
            PlayBtn.SetActive(true);
        }
        else if (Cars[i].gameObject.name == "BlueCar")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "BlueCar")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;

                }
                else
                    Cars[j].SetActive(true);
            }
            // GetInt gives 0 for a key never saved, so a vehicle stays locked until Buy or
            // unlockcars stores 1 under its name.
            if (PlayerPrefs.GetInt("BlueCar") == 1)
            {
                // obj is called only for owned entries; while a locked entry is on screen, no
                // method on obj runs here.
                obj.BlueCar();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                // Prices are string literals, and LeftArrow repeats them: BlueCar 1000, RedCar
                // 2000, BlackCar 2600, LightBlueCar 3300, bike1 1000, bike2 1500, bike3 2000.
                // Changing a price means editing both methods, since Buy only parses what is
                // written here.
                Money.text = "1000";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);
            }
        }
        else if (Cars[i].gameObject.name == "RedCar")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "RedCar")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("RedCar") == 1)
            {
                obj.RedCar();
                CarLocks.SetActive(false);
                Money.text = string.Empty;
                Coin.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "2000";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);

            }
        }
        else if (Cars[i].gameObject.name == "BlackCar")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "BlackCar")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("BlackCar") == 1)
            {
                obj.BlackCar();
                CarLocks.SetActive(false);
                Money.text = string.Empty;
                Coin.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "2600";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);
            }
        }

        else if (Cars[i].gameObject.name == "LightBlueCar")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "LightBlueCar")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("LightBlueCar") == 1)
            {
                obj.LightBlueCar();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "3300";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);

            }
        }
        else if (Cars[i].gameObject.name == "bike1")
        {
            // Name comparisons and PlayerPrefs keys are case-sensitive. The GameObject name, the
            // key read here and the key Buy writes must all be exactly "bike1", including the
            // lowercase b.
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "bike1")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("bike1") == 1)
            {
                obj.bike1();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "1000";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);

            }
        }

        else if (Cars[i].gameObject.name == "bike2")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "bike2")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("bike2") == 1)
            {
                obj.bike2();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "1500";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);

            }
        }

        else if (Cars[i].gameObject.name == "bike3")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "bike3")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("bike3") == 1)
            {
                obj.bike3();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "2000";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);

            }
        }
    }

    /// <summary>
    /// Steps one entry back and clamps at 0. From i 0, i becomes -1 and is set back to 0, so the
    /// first entry is shown again. The branches below mirror RightArrow's, with the same names,
    /// keys and prices.
    /// </summary>
    public void LeftArrow()
    {
        i--;

        if (i <= 0)
        {
            i = 0;
        }
        // With i clamped at 0, Cars[0] is handled here. It gets the free green branch only if that
        // slot is named GreenCar.
        if (Cars[i].gameObject.name == "GreenCar")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "GreenCar")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            obj.GreenCar();
            PlayLevel.SetActive(false);
            Image1.SetActive(false);
            CarLocks.SetActive(false);
            Money.text = string.Empty;
            Coin.SetActive(false);
            PlayBtn.SetActive(true);
        }
        else if (Cars[i].gameObject.name == "BlueCar")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "BlueCar")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("BlueCar") == 1)
            {
                obj.BlueCar();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "1000";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);
            }
        }
        else if (Cars[i].gameObject.name == "RedCar")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "RedCar")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("RedCar") == 1)
            {
                obj.RedCar();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "2000";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);

            }
        }
        else if (Cars[i].gameObject.name == "BlackCar")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "BlackCar")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("BlackCar") == 1)
            {
                obj.BlackCar();
                CarLocks.SetActive(false);
                Money.text = string.Empty;
                Coin.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "2600";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);
            }
        }

        else if (Cars[i].gameObject.name == "LightBlueCar")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "LightBlueCar")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("LightBlueCar") == 1)
            {
                obj.LightBlueCar();
                CarLocks.SetActive(false);
                Money.text = string.Empty;
                Coin.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "3300";
                Image1.SetActive(true);
                Coin.SetActive(true);
                PlayBtn.SetActive(false);

            }
        }

        else if (Cars[i].gameObject.name == "bike1")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "bike1")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("bike1") == 1)
            {
                obj.bike1();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "1000";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);
            }
        }

        else if (Cars[i].gameObject.name == "bike2")
        {

            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "bike2")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("bike2") == 1)
            {
                obj.bike2();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "1500";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);

            }
        }

        else if (Cars[i].gameObject.name == "bike3")
        {
            for (int j = 0; j < Cars.Length; j++)
            {
                if (Cars[j].gameObject.name != "bike3")
                {
                    Cars[j].SetActive(false);
                    Cars[j].transform.position = LastPosition.transform.position;
                }
                else
                    Cars[j].SetActive(true);
            }
            if (PlayerPrefs.GetInt("bike3") == 1)
            {
                obj.bike3();
                Money.text = string.Empty;
                Coin.SetActive(false);
                CarLocks.SetActive(false);
                PlayLevel.SetActive(false);
                Image1.SetActive(false);
                PlayBtn.SetActive(true);
            }
            else
            {
                PlayLevel.SetActive(true);
                CarLocks.SetActive(true);
                Money.text = "2000";
                Coin.SetActive(true);
                Image1.SetActive(true);
                PlayBtn.SetActive(false);

            }
        }
    }

    /// <summary>
    /// Charges for the entry at index i using the price left in Money.text. Example: balance 2500,
    /// i 2, Money.text "2000": 2000 &lt;= 2500, so 500 is saved, RedCar is set to 1 and the owned
    /// state is shown. With a balance of 1500 only Price_Info_panl appears. An i of 0 or above 7
    /// matches no block and nothing happens.
    /// </summary>
    public void Buy()
    {
        if (i == 1)
        {
            // Money.text must still hold a number. It is empty after an arrow shows an owned entry
            // or after a purchase, and int.Parse then throws FormatException. The <= test lets a
            // balance exactly equal to the price pay for it.
            if (int.Parse(Money.text) <= PlayerPrefs.GetInt("Money"))
            {
                // The balance is read again rather than reused, and the label below reads it back
                // from PlayerPrefs after the write.
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - int.Parse(Money.text));
                txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
                PlayLevel.SetActive(false);
                CarLocks.SetActive(false);
                Money.text = string.Empty;
                obj.BlueCar();
                Coin.SetActive(false);
                Image1.SetActive(false);
                // Ownership is stored under the same key the arrow methods read, so this entry
                // shows as owned on every later visit.
                PlayerPrefs.SetInt("BlueCar", 1);
                PlayBtn.SetActive(true);
            }
            else
            {
                // Balance, ownership key and lock UI are left as they were; only the notice panel
                // changes.
                Price_Info_panl.SetActive(true);
            }
        }
        // The checks are separate ifs rather than else-if. At most one matches, because i does not
        // change inside any block.
        if (i == 2)
        {
            if (int.Parse(Money.text) <= PlayerPrefs.GetInt("Money"))
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - int.Parse(Money.text));
                // Only txt_totalscor is refreshed after a purchase; the coin methods below also
                // refresh lvlsel.Money.
                txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
                PlayLevel.SetActive(false);
                Money.text = string.Empty;
                obj.RedCar();
                CarLocks.SetActive(false);
                Coin.SetActive(false);
                Image1.SetActive(false);
                PlayerPrefs.SetInt("RedCar", 1);
                PlayBtn.SetActive(true);
            }
            else
            {
                Price_Info_panl.SetActive(true);
            }
        }
        if (i == 3)
        {
            if (int.Parse(Money.text) <= PlayerPrefs.GetInt("Money"))
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - int.Parse(Money.text));
                txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
                PlayLevel.SetActive(false);
                Money.text = string.Empty;
                CarLocks.SetActive(false);
                obj.BlackCar();
                Coin.SetActive(false);
                Image1.SetActive(false);
                PlayerPrefs.SetInt("BlackCar", 1);
                PlayBtn.SetActive(true);
            }
            else
            {
                Price_Info_panl.SetActive(true);
            }
        }
        if (i == 4)
        {
            if (int.Parse(Money.text) <= PlayerPrefs.GetInt("Money"))
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - int.Parse(Money.text));
                txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
                PlayLevel.SetActive(false);
                Money.text = string.Empty;
                CarLocks.SetActive(false);
                Coin.SetActive(false);
                Image1.SetActive(false);
                obj.LightBlueCar();
                PlayerPrefs.SetInt("LightBlueCar", 1);
                PlayBtn.SetActive(true);
            }
            else
            {
                Price_Info_panl.SetActive(true);
            }
        }

        if (i == 5)
        {
            if (int.Parse(Money.text) <= PlayerPrefs.GetInt("Money"))
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - int.Parse(Money.text));
                txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
                PlayLevel.SetActive(false);
                Money.text = string.Empty;
                CarLocks.SetActive(false);
                Coin.SetActive(false);
                Image1.SetActive(false);
                obj.bike1();
                PlayerPrefs.SetInt("bike1", 1);
                PlayBtn.SetActive(true);
            }
            else
            {
                Price_Info_panl.SetActive(true);
            }
        }

        if (i == 6)
        {
            if (int.Parse(Money.text) <= PlayerPrefs.GetInt("Money"))
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - int.Parse(Money.text));
                txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
                PlayLevel.SetActive(false);
                Money.text = string.Empty;
                CarLocks.SetActive(false);
                Coin.SetActive(false);
                Image1.SetActive(false);
                obj.bike2();
                PlayerPrefs.SetInt("bike2", 1);
                PlayBtn.SetActive(true);
            }
            else
            {
                Price_Info_panl.SetActive(true);
            }
        }

        if (i == 7)
        {
            if (int.Parse(Money.text) <= PlayerPrefs.GetInt("Money"))
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - int.Parse(Money.text));
                txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
                PlayLevel.SetActive(false);
                Money.text = string.Empty;
                CarLocks.SetActive(false);
                Coin.SetActive(false);
                Image1.SetActive(false);
                obj.bike3();
                PlayerPrefs.SetInt("bike3", 1);
                PlayBtn.SetActive(true);
            }
            else
            {
                Price_Info_panl.SetActive(true);
            }
        }
    }


    /// <summary>
    /// Stores 1 under all seven vehicle keys that the arrow methods check. It then switches the UI
    /// to the owned state for whatever entry is on screen, but calls no method on obj for it.
    /// </summary>
    public void unlockcars()
    {
        PlayerPrefs.SetInt("RedCar", 1);
        PlayerPrefs.SetInt("LightBlueCar", 1);
        PlayerPrefs.SetInt("BlackCar", 1);
        PlayerPrefs.SetInt("BlueCar", 1);
        PlayerPrefs.SetInt("bike1", 1);
        PlayerPrefs.SetInt("bike3", 1);
        PlayerPrefs.SetInt("bike2", 1);
        PlayLevel.SetActive(false);
        Money.text = string.Empty;
        CarLocks.SetActive(false);
        Coin.SetActive(false);
        Image1.SetActive(false);
        PlayBtn.SetActive(true);
    }

    /// <summary>
    /// Saves keys "Lvl1.0" to "Lvl1.33", which is 34 levels, then hides every lock object held by
    /// lvlsel. "Lvl1.21" is written twice, and the second write has no extra effect.
    /// </summary>
    public void unlock_All__level()
    {
        PlayerPrefs.SetInt("Lvl1.0", 1);
        PlayerPrefs.SetInt("Lvl1.1", 1);
        PlayerPrefs.SetInt("Lvl1.2", 1);
        PlayerPrefs.SetInt("Lvl1.3", 1);
        PlayerPrefs.SetInt("Lvl1.4", 1);
        PlayerPrefs.SetInt("Lvl1.5", 1);
        PlayerPrefs.SetInt("Lvl1.6", 1);
        PlayerPrefs.SetInt("Lvl1.7", 1);
        PlayerPrefs.SetInt("Lvl1.8", 1);
        PlayerPrefs.SetInt("Lvl1.9", 1);
        PlayerPrefs.SetInt("Lvl1.10", 1);
        PlayerPrefs.SetInt("Lvl1.11", 1);
        PlayerPrefs.SetInt("Lvl1.12", 1);
        PlayerPrefs.SetInt("Lvl1.13", 1);
        PlayerPrefs.SetInt("Lvl1.14", 1);
        PlayerPrefs.SetInt("Lvl1.15", 1);
        PlayerPrefs.SetInt("Lvl1.16", 1);
        PlayerPrefs.SetInt("Lvl1.17", 1);
        PlayerPrefs.SetInt("Lvl1.18", 1);
        PlayerPrefs.SetInt("Lvl1.19", 1);
        PlayerPrefs.SetInt("Lvl1.20", 1);
        PlayerPrefs.SetInt("Lvl1.21", 1);
        PlayerPrefs.SetInt("Lvl1.21", 1);
        PlayerPrefs.SetInt("Lvl1.22", 1);
        PlayerPrefs.SetInt("Lvl1.23", 1);
        PlayerPrefs.SetInt("Lvl1.24", 1);
        PlayerPrefs.SetInt("Lvl1.25", 1);
        PlayerPrefs.SetInt("Lvl1.26", 1);
        PlayerPrefs.SetInt("Lvl1.27", 1);
        PlayerPrefs.SetInt("Lvl1.28", 1);
        PlayerPrefs.SetInt("Lvl1.29", 1);
        PlayerPrefs.SetInt("Lvl1.30", 1);
        PlayerPrefs.SetInt("Lvl1.31", 1);
        PlayerPrefs.SetInt("Lvl1.32", 1);
        PlayerPrefs.SetInt("Lvl1.33", 1);
        for (int j = 0; j < lvlsel.LvlLocks.Length; j++)
        {
            lvlsel.LvlLocks[j].SetActive(false);

        }
    }

    /// <summary>
    /// Adds 5000 to the saved balance and sets both balance labels, this class's and the one on
    /// lvlsel, from the stored value. Example: 300 becomes 5300.
    /// </summary>
    public void Add_5k_coins()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 5000);
        txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
        lvlsel.Money.text = PlayerPrefs.GetInt("Money").ToString();
    }
    /// <summary>
    /// Same steps as Add_5k_coins with 10000. Example: a balance of 1200 becomes 11200 in
    /// PlayerPrefs and on both labels.
    /// </summary>
    public void Add_10k_coins()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 10000);
        txt_totalscor.text = PlayerPrefs.GetInt("Money").ToString();
        lvlsel.Money.text = PlayerPrefs.GetInt("Money").ToString();
    }


}
