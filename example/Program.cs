// The start: does the engine's part (loads the scenes that Scenes builds, runs frames, presses
// buttons) and plays one round, printing what happens.
using System;
using UnityEngine;

Scenes.Install();
// LoadLevel only records the index. The menu is built at the start of the next frame, so a second
// of frames (64 of 1/64 second) runs before the menu is looked up.
Application.LoadLevel(0);
Engine.Run(1);
// Find only sees active objects. The menu root becomes active at the end of Scenes.Menu, after all
// its fields are wired.
MainMenu menu = GameObject.Find("MainMenu").GetComponent<MainMenu>();
Console.WriteLine($"== Menu: coins {menu.Money.text}, daily reward offered: {menu.DailyRewardVideo.activeSelf}");

menu.Yes_Click();
Engine.Run(1);
Console.WriteLine($"== Daily reward watched: coins {menu.Money.text}, AdInfo shown: {menu.AdInfo.enabled}");

menu.UnlockLevels();
Engine.Run(1);
Console.WriteLine($"== Unlock levels (the store answers unpaid): level 2 still locked: {menu.LvlLocks[0].activeSelf}");

menu.Store();
Engine.Frame();
CarSelectionMenu garage = menu.CSM.GetComponent<CarSelectionMenu>();
garage.RightArrow();
Console.WriteLine($"== Garage: {garage.Cars[CarSelectionMenu.i].name} costs {garage.Money.text}, locked: {garage.CarLocks.activeSelf}");
garage.Buy();
Console.WriteLine($"== Buy with {PlayerPrefs.GetInt("Money")} coins: too few, price info shown: {garage.Price_Info_panl.activeSelf}");
garage.LeftArrow();
Console.WriteLine($"== Back to {garage.Cars[CarSelectionMenu.i].name}, saved vehicle {PlayerPrefs.GetInt("Car")}");
menu.BackFromCarSelection();

menu.GOBtn();
menu.Level1();
Engine.Frame();
GameManager game = GameObject.Find("Level").GetComponent<GameManager>();
Console.WriteLine($"== Playing {Application.loadedLevelName} (scene {Application.loadedLevel}) with {GameObject.FindGameObjectWithTag("Player").name}");

Engine.Run(20);
// Touch only records the overlap. The finish trigger's scripts get OnTriggerEnter during the next
// frame that Run plays, and OnTriggerStay on each frame after that.
GameObject.Find("Finish").GetComponent<Collider>().Touch(GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>());
Engine.Run(2);
int stars = Array.FindAll(game.Stars, s => s.activeSelf).Length;
Console.WriteLine($"== Finished in {game.UserTime.text}: {stars} stars, {game.Score.text} points, coins {PlayerPrefs.GetInt("Money")}, time scale {Time.timeScale}");

game.MainMenu();
Engine.Run(1);
// Going back loads scene 0 again, which clears every object and builds a new menu. The old
// reference is therefore replaced by a fresh lookup.
menu = GameObject.Find("MainMenu").GetComponent<MainMenu>();
Console.WriteLine($"== Back in the menu: coins {menu.Money.text}, level 2 unlocked: {!menu.LvlLocks[0].activeSelf}");
