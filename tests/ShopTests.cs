/*
 * Exercises the hangar shop and the menu text buttons, checking that purchases, selections, level
 * launches and settings are written to PlayerPrefs and shown on their labels. hangar() builds a
 * shop with two level toggles, two unlock labels and three missile labels, so its first frame
 * seeds the default prefs that later calls read. Purchases spend gold or money only when the
 * balance covers the cost, and tank and level picks are gated by the unlocked counts.
 */
using System;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	static UILabel label()
	{
		return new GameObject("label").AddComponent<UILabel>();
	}

	/// <summary>
	/// The array sizes here are the ones the tests index: unlock labels 0..1 and missile labels
	/// 0..2.
	/// </summary>
	static tankHangerSC hangar()
	{
		tankHangerSC shop = new GameObject("Hangar").AddComponent<tankHangerSC>();
		shop.level_All = new UIToggle[2];
		shop.unLockStatus = new[] { label(), label() };
		shop.missleStatus = new[] { label(), label(), label() };
		Scenes.fill(shop);
		return shop;
	}

	[Fact]
	public void J7_HangarShop()
	{
		tankHangerSC shop = hangar();
		Engine.Frame();
		// The first frame writes the defaults: missile stocks, 10000 money, 100 gold, and one
		// level and one tank unlocked.
		Assert.Equal(new[] { 20, 25, 1500, 10000, 100, 1, 1 }, Array.ConvertAll(new[] { "missleT1", "missleT2", "missleT3", "curmoney", "curgold", "unlocledLevel", "unlocledTank" }, PlayerPrefs.GetInt));
		Assert.Equal("false", PlayerPrefs.GetString("firstpopup"));
		Assert.Equal("Mission 1\nUnlocked", shop.unLockStatus[0].text);
		Assert.Equal("Mission 2\nLocked", shop.unLockStatus[1].text);

		// Buying missile 1 spends 10 gold, 100 → 90. Buying missiles 2 and 3 spends 2000 money,
		// 10000 → 8000.
		shop.bM1();
		Assert.Equal(21, PlayerPrefs.GetInt("missleT1"));
		Assert.Equal("90", shop.goldShow.text);
		shop.bM2();
		shop.bM3();
		Assert.Equal(26, PlayerPrefs.GetInt("missleT2"));
		Assert.Equal("2500", shop.missleStatus[2].text);
		Assert.Equal("8000", shop.moneyShow.text);

		// The pick is stored even when locked. SelectFinalTank falls back to tank 1 while only one
		// tank is unlocked.
		shop.M4A1Select();
		Assert.Equal(2, PlayerPrefs.GetInt("TankSelect"));
		Assert.Equal("Locked", shop.tankStatus.text);
		shop.SelectFinalTank();
		Assert.Equal(1, PlayerPrefs.GetInt("TankSelect"));
		Assert.Equal("Unlocked", shop.tankStatus.text);
		Assert.True(shop.Ak47Obj.activeSelf);

		PlayerPrefs.SetInt("unlocledLevel", 2);
		// With level 2 unlocked, launchLv4 stores level 2 and its scene name.
		shop.launchLv4();
		Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
		Assert.Equal("CanyonMySceneLv2", PlayerPrefs.GetString("loadThisLevel"));
		shop.controlRhs();
		Assert.Equal(0, PlayerPrefs.GetInt("controlLHS"));
		shop.lightIntensityInGame.value = 0.25f;
		// The stored intensity is one minus the slider value: 0.25 gives 0.75.
		shop.intensityControl();
		Assert.Equal(0.75f, PlayerPrefs.GetFloat("lightIntensity"));
		shop.volumeEnable();
		Assert.True(AudioListener.pause);
		Assert.Equal(1f, shop.volumeSlid.value);
		shop.miniMap.value = true;
		shop.miniMapEnable();
		Assert.Equal(1, PlayerPrefs.GetInt("miniMap"));
		shop.StartMyLevel();
		Assert.Equal("JustPlaya", Application.loadedLevelName);

		// A second hangar keeps the saved purchases and counts totalP as 1.
		hangar();
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("totalP"));
		Assert.Equal(21, PlayerPrefs.GetInt("missleT1"));
	}

	[Fact]
	public void PurchasesNeedFundsAndANegativeBalanceShowsOnceThenClears()
	{
		tankHangerSC shop = hangar();
		Engine.Frame();
		// 5 gold is below the 10 needed, so nothing is bought. A balance of -50 is shown once and
		// then stored as 0.
		PlayerPrefs.SetInt("curgold", 5);
		PlayerPrefs.SetInt("curmoney", -50);
		shop.bM1();
		Assert.Equal("5", shop.goldShow.text);
		Assert.Equal("-50", shop.moneyShow.text);
		Assert.Equal(0, PlayerPrefs.GetInt("curmoney"));
		shop.bM2();
		shop.bM3();
		Assert.Equal("0", shop.moneyShow.text);
		Assert.Equal(new[] { 20, 25, 1500 }, Array.ConvertAll(new[] { "missleT1", "missleT2", "missleT3" }, PlayerPrefs.GetInt));
	}

	[Fact]
	public void TankPicksFollowTheUnlockedCount()
	{
		tankHangerSC shop = hangar();
		Engine.Frame();
		// With two tanks unlocked, tank 2 is allowed and tank 3 is not. Three unlocks let
		// SelectFinalTank keep pick 3.
		PlayerPrefs.SetInt("unlocledTank", 2);
		shop.M4A1Select();
		Assert.Equal("Unlocked", shop.tankStatus.text);
		shop.MachineGunSelect();
		Assert.Equal("Locked", shop.tankStatus.text);
		PlayerPrefs.SetInt("unlocledTank", 3);
		shop.SelectFinalTank();
		Assert.True(shop.MachineGunObj.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("TankSelect"));
		Assert.Equal("Unlocked", shop.tankStatus.text);
		shop.RockSelect();
		shop.unSelectAll();
		Assert.False(shop.RockObj.activeSelf);
		// An out-of-range pick of 5 falls back to the last valid pick, 3.
		PlayerPrefs.SetInt("TankSelect", 5);
		shop.SelectFinalTank();
		Assert.Equal(3, PlayerPrefs.GetInt("TankSelect"));
		PlayerPrefs.SetInt("unlocledTank", 4);
		shop.SkorVzSelect();
		Assert.Equal("Locked", shop.tankStatus.text);
		// With no level unlocked, launchLv3 loads the level-1 scene.
		PlayerPrefs.SetInt("unlocledLevel", 0);
		shop.launchLv3();
		Assert.Equal("CanyonMySceneLv1", PlayerPrefs.GetString("loadThisLevel"));
	}

	[Fact]
	public void J8_TextButtons()
	{
		Type[] buttons = { typeof(PlaytextSC), typeof(restartSC), typeof(mainmenuSC), typeof(urbanselectSC), typeof(forrestselectSC), typeof(rateUsSC), typeof(wepo1), typeof(wepo2), typeof(wepo3), typeof(wepo4), typeof(SoundTextSC), typeof(MusictextSC) };
		// Each entry is the text one click must produce, searched for in the loaded level name,
		// the weapon pref, the printed output and the sound label together.
		string[] clicks = { "SelectTarrainMenu", "ForrestCombactTerrain", "MainMenu", "SelectWeaponMenu", "com.example.combatshooter", "com.example.shootergame", "rif1", "rif2", "rif3", "rif4", "Sound:Off", "" };
		for (int i = 0; i < buttons.Length; i++)
		{
			GameObject button = make("Button", typeof(Renderer), typeof(AudioSource), buttons[i]);
			Component script = button.GetComponent(buttons[i]);
			Scenes.fill(script);
			Color over = new Color(1f, 0f, 0f, 1f), away = new Color(0f, 0f, 1f, 1f);
			buttons[i].GetField("color1").SetValue(script, over);
			buttons[i].GetField("color2").SetValue(script, away);
			button.SendMessage("OnMouseEnter");
			Assert.Equal(over, button.GetComponent<Renderer>().material.color);
			Assert.NotNull(button.GetComponent<AudioSource>().played);
			button.SendMessage("OnMouseExit");
			Assert.Equal(away, button.GetComponent<Renderer>().material.color);

			// Restart and main menu (indices 1 and 2) reset timeScale to 1; the other buttons
			// leave the 0.001 set here.
			Time.timeScale = 0.001f;
			Application.loadedLevelName = "";
			button.SendMessage("OnMouseUp");
			string seen = Application.loadedLevelName + PlayerPrefs.GetString("SelectWeopon") + printed + (button.GetComponent<SoundTextSC>() == null ? "" : button.GetComponent<SoundTextSC>().write.text);
			Assert.Contains(clicks[i], seen);
			Assert.Equal(i == 1 || i == 2 ? 1f : 0.001f, Time.timeScale);
			PlayerPrefs.SetString("SelectWeopon", "");
		}
		Assert.True(AudioListener.pause);

		GameObject sound = make("Sound", typeof(AudioSource), typeof(SoundTextSC));
		SoundTextSC text = sound.GetComponent<SoundTextSC>();
		Scenes.fill(text);
		// Clicking the sound text while paused unpauses audio and relabels it "Sound:On".
		text.paused = true;
		sound.SendMessage("OnMouseUp");
		Assert.False(AudioListener.pause);
		Assert.Equal("Sound:On", text.write.text);

		GameObject board = make("Board", typeof(AudioSource), typeof(leaderSC), typeof(achieveSC));
		board.GetComponent<leaderSC>().clickSound = new AudioClip();
		// Each board button logs or plays its own click sound through the shared AudioSource.
		board.SendMessage("showLEADER");
		saw("[social] leaderboard UI shown");
		Assert.Same(board.GetComponent<leaderSC>().clickSound, board.GetComponent<AudioSource>().played);
		board.GetComponent<achieveSC>().clickSound = new AudioClip();
		board.SendMessage("showACHIE");
		Assert.Same(board.GetComponent<achieveSC>().clickSound, board.GetComponent<AudioSource>().played);
	}
}
