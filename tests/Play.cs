/*
 * Sets up the game's scenes in tests as a player would. Scene resets the engine, writes the given
 * saved prefs, loads the scene and runs one frame. Menu, Level and Garage build on it and return a
 * controller, while Touch, Sprite and Shown act on or read found objects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    // Starts scene index on a fresh engine, as a player with the given saved prefs would.
    public static void Scene(int index, params (string key, object value)[] prefs)
    {
        Engine.Reset();
        Scenes.Install();
        // Prefs are written after the reset and before the load, so the scene finds them when it
        // starts.
        foreach ((string key, object value) in prefs)
        {
            // Strings are saved as strings; any other value is unboxed as int, so a float or long
            // throws.
            if (value is string text)
                PlayerPrefs.SetString(key, text);
            else
                PlayerPrefs.SetInt(key, (int)value);
        }
        Application.LoadLevel(index);
        Engine.Frame();
    }

    public static MainMenu Menu(params (string, object)[] prefs)
    {
        Scene(0, prefs);
        return Get<MainMenu>("MainMenu");
    }

    public static GameManager Level(int index, params (string, object)[] prefs)
    {
        Scene(index, prefs);
        return Get<GameManager>("Level");
    }

    public static CarSelectionMenu Garage(MainMenu menu)
    {
        menu.Store();
        // A frame passes between Store and reading menu.CSM.
        Engine.Frame();
        return menu.CSM.GetComponent<CarSelectionMenu>();
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static void Touch(string trigger) => Get<Collider>(trigger).Touch(GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>());

    public static Sprite Sprite(GameObject button) => button.GetComponent<Image>().sprite;

    public static bool Shown(GameObject button) => button.GetComponent<Image>().enabled;
}
