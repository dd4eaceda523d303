using System;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. It loads the first scene, then plays as a player would and
/// prints what the player sees: the menu, a weapon unlocked with ads, level 7 played with the fire
/// button held until the mission ends, the game-over totals, the menu again, and quits.
/// </summary>
public static class Program
{
	public static int Main()
	{
		Engine.levelLoaded += Scenes.build;
		Application.LoadLevel(0);
		Engine.Run(0.06f);
		MenuSC menu = Scenes.menu;
		Console.WriteLine("Menu: " + menu.totalPoints.text + " " + menu.totalGold.text + ", level " + menu.lev + " " + menu.levNextLabel.GetComponent<UILabel>().text);

		menu.selWeopon4();
		Engine.Frame();
		Console.WriteLine("Weapon 4: " + menu.lockStatusWeopon.text + (menu.buyBotton.activeSelf ? ", " + menu.buyBotton.GetComponent<UILabel>().text : ""));
		while (PlayerPrefs.GetInt("sixPackSS4") == 0)
		{
			menu.buyThisWeopon();
			AndroidDialog.Answer(AndroidDialogResult.YES);
			Engine.Run(0.04f);
			Console.WriteLine("Ad watched: " + menu.lockStatusWeopon.text + ", " + menu.buyBotton.GetComponent<UILabel>().text);
		}

		menu.selLev7();
		Engine.Frame();
		Console.WriteLine("Level 7: " + menu.levNextLabel.GetComponent<UILabel>().text + ", StartMyLevelNow");
		menu.StartMyLevelNow();
		Engine.Run(0.04f);
		levelControlSC level = Scenes.level;
		Level7InfiniteSC mission = level.GetComponent<Level7InfiniteSC>();
		tesits1 gun = GameObject.FindGameObjectWithTag("Shooter").GetComponentInChildren<tesits1>();

		Console.WriteLine("Fire button held, ammo " + gun.ammo_Label.text);
		gun.fireButEasy.Press();
		string kills = mission.displayKillNumber.text;
		for (int frame = 0; !level.gameOverUI.activeSelf; frame++)
		{
			if (frame == 10000)
			{
				Console.WriteLine("The mission did not end.");
				return 1;
			}
			Engine.Frame();
			if (mission.displayKillNumber.text != kills)
			{
				kills = mission.displayKillNumber.text;
				Console.WriteLine("Kills:" + kills + "  Time " + mission.displayTime.text + "  Ammo " + gun.ammo_Label.text);
			}
		}
		gun.fireButEasy.Release();
		Console.WriteLine("Game over: score " + level.displayScore.text + ", high score " + level.displayHighScore.text + ", gold " + PlayerPrefs.GetInt("totalGold"));

		level.launchMainMenu();
		Engine.Run(0.04f);
		Console.WriteLine("Menu: " + Scenes.menu.totalPoints.text + " " + Scenes.menu.totalGold.text);
		Engine.Quit();
		Console.WriteLine("Quit: PlayerPrefs.txt saved");
		return 0;
	}
}
