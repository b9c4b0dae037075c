// The scenes, built in code as their scene files would: the objects that the scripts' public
// fields name, wired as the Inspector does. The art is left out; sprites are blank placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The order matches the numbers SelectCar saves under "Car": entry k is vehicle number k + 1,
    /// so "Car" 4 is BlackCar at index 3.
    /// </summary>
    public static readonly string[] Vehicles = { "GreenCar", "BlueCar", "RedCar", "BlackCar", "LightBlueCar", "bike1", "bike2", "bike3" };

    // The build's scene list: 0 the menu, n the level saved as done under "Lvl1.(n-1)".
    public static void Install()
    {
        // Enumerable.Range(0, 35) gives 36 names in all, so the last level is scene 35, "Lvl1.34".
        Engine.Scenes = new[] { "MainMenu" }.Concat(Enumerable.Range(0, 35).Select(k => "Lvl1." + k)).ToArray();
        // Every index but 0 builds the same level layout. Levels differ only in
        // Application.loadedLevel, which is set before this runs.
        Engine.BuildScene = index =>
        {
            if (index == 0)
                Menu();
            else
                Level();
        };
    }

    public static MainMenu Menu()
    {
        // The root starts inactive so that none of its scripts gets Awake while fields are still
        // unset. SetActive(true) at the end wakes them all, in the order they were added.
        GameObject root = Make("MainMenu", false);
        MainMenu menu = root.AddComponent<MainMenu>();
        SelectCar select = root.AddComponent<SelectCar>();
        root.AddComponent<AdsController>();
        menu.MainMenuBtns = new[] { "Play", "Store", "Option", "Share", "More", "Restore", "Unlockcars", "RemoveAds", "UnlockLevels" }.Select(n => Make(n)).ToArray();
        menu.RemoveAdsBtn = menu.MainMenuBtns[7];
        menu.UnlockLevelsBtn = menu.MainMenuBtns[8];
        menu.OptionPanel = Make("OptionPanel", false);
        menu.Sound = Sprites("Sound");
        menu.SoundBtn = Make("SoundBtn");
        menu.Vibration = Sprites("Vibration");
        menu.VibrationBtn = Make("VibrationBtn");
        menu.ArrowImg = Sprites("Arrow");
        menu.ArrowBtn = Make("ArrowBtn");
        menu.TiltImg = Sprites("Tilt");
        menu.TiltBtn = Make("TiltBtn");
        menu.SteeringImg = Sprites("Steering");
        menu.SteeringBtn = Make("SteeringBtn");
        menu.LevelSelection1 = Make("LevelSelection1", false);
        menu.levelSelection2 = Make("LevelSelection2", false);
        menu.CarMenuCamera = Make("CarMenuCamera", false);
        menu.MainCamera = Make("MainCamera");
        // There are 34 locks, one fewer than the 35 level scenes.
        menu.LvlLocks = Enumerable.Range(0, 34).Select(k => Make("LvlLock" + k)).ToArray();
        menu.Money = Make("Money").GetComponent<Text>();
        menu.Coins = Make("Coins");
        menu.DailyRewardVideo = Make("DailyRewardVideo", false);
        menu.ObjSc = select;
        menu.AdInfo = Make("AdInfo").GetComponent<Text>();
        menu.LevelNames = Enumerable.Range(0, 34).Select(k => "Lvl1." + k).ToArray();
        menu.CarInfo = Make("CarInfo").GetComponent<Text>();
        // CarInfo is hidden by disabling its Text, not by deactivating its object, so Find can
        // still reach it.
        menu.CarInfo.enabled = false;

        // The garage object starts inactive. The root's SetActive wakes only the root's own
        // components, so CarSelectionMenu wakes only when CSM itself is activated.
        menu.CSM = Make("CarSelectionMenu", false);
        CarSelectionMenu garage = menu.CSM.AddComponent<CarSelectionMenu>();
        // Only GreenCar starts active. The garage shares the root's SelectCar through obj and the
        // menu through lvlsel.
        garage.Cars = Vehicles.Select(n => Make(n, n == "GreenCar")).ToArray();
        garage.CarLocks = Make("CarLocks", false);
        garage.obj = select;
        garage.PlayLevel = Make("PlayLevel", false);
        garage.PlayBtn = Make("PlayBtn");
        garage.Price_Info_panl = Make("Price_Info_panl", false);
        garage.LastPosition = Make("LastPosition");
        garage.Money = Make("Price").GetComponent<Text>();
        garage.txt_totalscor = Make("TotalScore").GetComponent<Text>();
        garage.Coin = Make("Coin");
        garage.lvlsel = menu;
        garage.Image1 = Make("Image1", false);

        LanguageContoller language = root.AddComponent<LanguageContoller>();
        // The language script gets the same button objects as the menu: GoBtn is Play, GOBtn is
        // Store, OptionBtn is Option, MoreBtn is Share and MoreBtn2 is More.
        language.GoBtn = menu.MainMenuBtns[0];
        language.GOBtn = menu.MainMenuBtns[1];
        language.OptionBtn = menu.MainMenuBtns[2];
        language.MoreBtn = menu.MainMenuBtns[3];
        language.MoreBtn2 = menu.MainMenuBtns[4];
        language.OptionBackImgPanel = menu.OptionPanel;
        language.SelectLevelBackImg = menu.LevelSelection1;
        language.SelectLevelBackImg1 = menu.levelSelection2;
        language.BuyBtn = Make("BuyBtn");
        language.Go_highlighter = Make("Go_highlighter");
        language.Play_highlighter = Make("Play_highlighter");
        language.Level1_highlighter = Make("Level1_highlighter");

        root.SetActive(true);
        return menu;
    }

    public static GameManager Level()
    {
        // The root is built inactive for the same reason as the menu: scripts wake only after
        // every field below is set.
        GameObject root = Make("Level", false);
        GameManager game = root.AddComponent<GameManager>();
        root.AddComponent<AdsController>();
        game.LevelFailUI = Make("LevelFailUI", false);
        game.LevelCompleteUI = Make("LevelCompleteUI", false);
        game.LevelPauseUI = Make("LevelPauseUI", false);
        game.InfoText = Make("InfoText");
        game.MainCamera = Make("CarCamera", false);
        RCC_Camera carCamera = game.MainCamera.AddComponent<RCC_Camera>();
        // These are the tier limits in seconds, paired with their points. The tests give 3 stars
        // and 300 at a timer of 30, 2 stars and 200 at 45, and 1 star and 100 at 83.456.
        game.BestTime = 30;
        game.GoodTime = 45;
        game.AverageTime = 60;
        game.points = new[] { 300, 200, 100 };
        game.Score = Make("Score").GetComponent<Text>();
        game.UserTime = Make("UserTime").GetComponent<Text>();
        // The timer sits on its own active object, so its Update runs from the first frame.
        game.TC = Make("TimeController").AddComponent<TimeController>();
        game.Stars = Enumerable.Range(1, 3).Select(k => Make("Star" + k, false)).ToArray();

        DisplayingSelectedCars display = root.AddComponent<DisplayingSelectedCars>();
        display.Cars = Vehicles.Select(n => Make(n, n == "GreenCar")).ToArray();
        // Each vehicle is tagged Player and has a Collider. FindGameObjectWithTag("Player")
        // therefore returns the first active vehicle, and that vehicle can touch triggers.
        foreach (GameObject vehicle in display.Cars)
        {
            vehicle.tag = "Player";
            vehicle.AddComponent<Collider>();
        }
        carCamera.playerCar = display.Cars[0].transform;
        display.camObj = carCamera;
        display.CarCamera = game.MainCamera;
        display.BikeCameraObj = Make("BikeCamera", false);
        display.CamObj2 = display.BikeCameraObj.AddComponent<BikeCamera>();
        display.Bikers = Enumerable.Range(1, 3).Select(k => Make("Biker" + k)).ToArray();
        display.Car_Brake = Make("Car_Brake");
        display.Car_Accel = Make("Car_Accel");
        display.Car_Right = Make("Car_Right");
        display.Car_Left = Make("Car_Left");
        display.Car_Camera = Make("Car_Camera");
        display.Car_ResetBtn = Make("Car_ResetBtn");
        display.Bike_Accel = Make("Bike_Accel");
        display.Bike_Brake = Make("Bike_Brake");
        display.Bike_Right = Make("Bike_Right");
        display.Bike_Left = Make("Bike_Left");
        display.control_ui = Make("control_ui", false);

        // Finish and FailZone are triggers whose scripts report to the same GameManager. A host's
        // Touch with the player's collider sets them off.
        GameObject finish = Make("Finish");
        finish.AddComponent<Collider>();
        finish.AddComponent<LevelComplete>().GM = game;
        GameObject fail = Make("FailZone");
        fail.AddComponent<Collider>();
        fail.AddComponent<LevelFail>().GM = game;
        // Tyres carries the PlayerTyre tag. The wheel rests on a separate Roof collider until a
        // test repoints ground at Tyres.
        GameObject tyres = Make("Tyres");
        tyres.tag = "PlayerTyre";
        tyres.AddComponent<Collider>();
        GameObject wheel = Make("Wheel");
        wheel.AddComponent<WheelCollider>().ground = Make("Roof").AddComponent<Collider>();
        wheel.AddComponent<ControllingTyreDust>().GM = game;

        root.SetActive(true);
        return game;
    }

    // A scene object with the UI parts that the scripts ask of it.
    static GameObject Make(string name, bool active = true)
    {
        // A new GameObject is active, so Image and Text are added while it is active. They are not
        // scripts, so nothing wakes before the requested state is set.
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<Image>();
        gameObject.AddComponent<Text>();
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// Each option gets two sprites: the On one at index 0 and the Off one at index 1.
    /// </summary>
    static Sprite[] Sprites(string name) => new[] { new Sprite { name = name + "On" }, new Sprite { name = name + "Off" } };
}
