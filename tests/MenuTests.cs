/*
 * Drives the main menu scene the constructor builds: the first-start saved values, the rate-us
 * prompt, level and weapon picks, and unlocking weapons by watching or clicking ads. It also
 * covers the store links and the Google Play sign-in and leaderboard. The menu's start-up runs on
 * the first Engine.Frame, so tests that seed PlayerPrefs do it before that frame. A test that
 * needs another start calls Engine.Reset, seeds and builds a fresh menu; dialogs are answered
 * through AndroidDialog.Answer and toasts, links and logs are read from the printed output.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	readonly MenuSC menu;

	public MenuTests()
	{
		menu = Scenes.buildMenu();
	}

	static string label(GameObject go)
	{
		return go.GetComponent<UILabel>().text;
	}

	[Fact]
	public void J1_MainMenuOpens()
	{
		// The first start counts TotalPlay to 1 and unlocks weapons 1–3 and levels 1, 2 and 7, but
		// not level 4.
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("TotalPlay"));
		foreach (string key in new[] { "sixPackSS1", "sixPackSS2", "sixPackSS3", "Level1", "Level2", "Level7" })
		{
			Assert.Equal(1, PlayerPrefs.GetInt(key));
		}
		Assert.Equal(0, PlayerPrefs.GetInt("Level4"));
		Assert.True(AndroidAdMobController.instance.IsInited);
		Assert.Equal("YOUR_INTERSTITIAL_AD_UNIT_ID", AndroidAdMobController.instance.InterstisialUnitId);
		Assert.Equal(0, PlayerPrefs.GetInt("AdOpen"));
		// AdOpen becomes 1 only on the second frame.
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("AdOpen"));
		Assert.Equal("Points:0", menu.totalPoints.text);
		Assert.Equal("Gold:0", menu.totalGold.text);
		Assert.Equal("Unlocked", label(menu.levNextLabel));
		saw("[plus button] shown");
		saw("[analytics] view Main Menu: ZombieV_1");
		saw("[analytics] event ZombieV_1:MainMenu | TotalPlay: 1 | Started | 1");
		Assert.Null(AndroidDialog.open);

		Engine.Reset();
		// Seeded at 4, the start makes TotalPlay 5: the rate prompt opens and levels 4, 5 and 6
		// are unlocked, which the bitwise AND checks at once.
		PlayerPrefs.SetInt("TotalPlay", 4);
		Scenes.buildMenu();
		Engine.Frame();
		Assert.Equal("Rate Us!", AndroidDialog.open.title);
		Assert.Equal(1, PlayerPrefs.GetInt("Level4") & PlayerPrefs.GetInt("Level5") & PlayerPrefs.GetInt("Level6"));
	}

	[Fact]
	public void RateUsAsksOnlyOnEveryFifthStartWhileNotRated()
	{
		// Seeded 5 becomes 6, not a fifth start; 9 becomes 10, but RateUs 1 marks the game as
		// rated, so neither start prompts.
		PlayerPrefs.SetInt("TotalPlay", 5);
		Engine.Frame();
		Assert.Null(AndroidDialog.open);
		Engine.Reset();
		PlayerPrefs.SetInt("TotalPlay", 9);
		PlayerPrefs.SetInt("RateUs", 1);
		Scenes.buildMenu();
		Engine.Frame();
		Assert.Null(AndroidDialog.open);
	}

	[Fact]
	public void J2_LevelPickAndStart()
	{
		Engine.Frame();
		// Level 3 is locked at the start, so the next button hides; StartMyLevelNow still sets
		// JustPlaya3 as the scene name.
		menu.selLev3();
		Engine.Frame();
		Assert.Equal("Locked", label(menu.levNextLabel));
		Assert.False(menu.levNextBotton.activeSelf);
		menu.StartMyLevelNow();
		Assert.Equal("JustPlaya3", Application.loadedLevelName);

		// Picking level 1 stores 1 in TempLevel; the scene then loaded is JustPlaya2.
		menu.selLev1();
		Assert.Equal(1, PlayerPrefs.GetInt("TempLevel"));
		menu.StartMyLevelNow();
		Engine.Frame();
		Assert.Equal("JustPlaya2", loaded);
	}

	[Fact]
	public void J3_WeaponPick()
	{
		Engine.Frame();
		// An unlocked weapon becomes sixPack and shows Play; a locked one leaves sixPack as it was
		// and offers Buy, 2 ads for weapon 4.
		menu.selWeopon2();
		Engine.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("sixPack"));
		Assert.Equal("Unlocked", menu.lockStatusWeopon.text);
		Assert.True(menu.playBotton.activeSelf);
		Assert.False(menu.buyBotton.activeSelf);

		menu.selWeopon4();
		Engine.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("sixPack"));
		Assert.Equal("Locked", menu.lockStatusWeopon.text);
		Assert.Equal("Unlock: 2 Ads", label(menu.buyBotton));
		Assert.False(menu.playBotton.activeSelf);
	}

	[Fact]
	public void WeaponCostGrowsByThreesThenIsThreeFromWeaponEight()
	{
		Engine.Frame();
		// Weapons 7 and 15 both cost 3 ads.
		menu.selWeopon7();
		Engine.Frame();
		Assert.Equal("Unlock: 3 Ads", label(menu.buyBotton));
		menu.selWeopon15();
		Engine.Frame();
		Assert.Equal("Unlock: 3 Ads", label(menu.buyBotton));
	}

	[Fact]
	public void J4_WeaponUnlockByAds()
	{
		// Two frames, so AdOpen is already 1 before buying.
		Engine.Run(0.04f);
		menu.selWeopon4();
		// Buying first asks about the internet connection; NO toasts, opens no ad and leaves
		// tempCost at 0.
		menu.buyThisWeopon();
		Assert.Equal("Internet Connection", AndroidDialog.open.title);
		AndroidDialog.Answer(AndroidDialogResult.NO);
		saw("[toast] Connect to internet!");
		Engine.Run(0.04f);
		Assert.Equal(1, PlayerPrefs.GetInt("AdOpen"));
		Assert.Equal(0, menu.tempCost);

		menu.buyThisWeopon();
		// YES shows the loading text; the ad opens on the next frame, and a frame later the cost
		// reads 1 ad left with weapon 4 still locked.
		AndroidDialog.Answer(AndroidDialogResult.YES);
		Assert.Equal("Please wait loading Ad...", menu.lockStatusWeopon.text);
		Engine.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("AdOpen"));
		Engine.Frame();
		Assert.Equal("Unlock: 1 Ads", label(menu.buyBotton));
		Assert.Equal(0, PlayerPrefs.GetInt("sixPackSS4"));

		// The second watched ad completes the cost of 2: the weapon is saved as unlocked and
		// selected, and tempCost goes back to 0.
		menu.buyThisWeopon();
		AndroidDialog.Answer(AndroidDialogResult.YES);
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("sixPackSS4"));
		Assert.Equal(4, PlayerPrefs.GetInt("sixPack"));
		Assert.Equal("Unlocked!!!", menu.lockStatusWeopon.text);
		saw("[toast] Weapon Unlocked!!!");
		Assert.Equal(0, menu.tempCost);
	}

	[Fact]
	public void WeaponsFromEightArePaidByAClickOnTheAd()
	{
		Engine.Run(0.04f);
		AndroidAdMobController ads = AndroidAdMobController.instance;
		// From weapon 8 on, only a click on the ad pays: opening it asks for a click and toasts on
		// the next frame; the first click adds 1 to tempCost and counts AdClick.
		menu.selWeopon9();
		menu.buyThisWeopon();
		AndroidDialog.Answer(AndroidDialogResult.YES);
		saw("Pleaze CLICK on Ad to Unlock weapon...");
		Engine.Frame();
		saw("[toast] Click on Ad to Unlock!");
		Assert.Equal(0, menu.tempCost);
		ads.ClickAd();
		Assert.Equal(1, PlayerPrefs.GetInt("AdClick"));
		Assert.Equal(1, menu.tempCost);
		saw("[toast] Valid click");
		Assert.False(menu.menuGps.payWeo);
		// Closing the ad counts AdClose and sets menuGps.ti to 1, after which another click adds
		// nothing.
		ads.CloseAd();
		Assert.Equal(1, PlayerPrefs.GetInt("AdClose"));
		Assert.Equal(1, menu.menuGps.ti);
		ads.ClickAd();
		Assert.Equal(1, menu.tempCost);
	}

	[Fact]
	public void J5_RateAndLinks()
	{
		// Seeded 4 gives the fifth start and the prompt; YES stores RateUs 1, opens the store page
		// and thanks the player.
		PlayerPrefs.SetInt("TotalPlay", 4);
		Engine.Frame();
		AndroidDialog.Answer(AndroidDialogResult.YES);
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		saw("[open url] market://details?id=com.example.zombieshooter");
		saw("[toast] Thank you for your support!");

		Engine.Reset();
		// Seeded 9 gives the tenth start; NO leaves RateUs at 0 and toasts.
		PlayerPrefs.SetInt("TotalPlay", 9);
		MenuSC other = Scenes.buildMenu();
		Engine.Frame();
		AndroidDialog.Answer(AndroidDialogResult.NO);
		Assert.Equal(0, PlayerPrefs.GetInt("RateUs"));
		saw("[toast] Wow! you can't even rate a nice free game!!!");

		// Each launch call opens one store page; modeOut and modeIn set ModeViwe to 1 and 0.
		other.launchSnip();
		other.launchTank();
		other.launchShoot();
		saw("[open url] market://details?id=com.example.app1");
		saw("[open url] market://details?id=com.example.app2");
		saw("[open url] market://details?id=com.example.app3");
		other.modeOut();
		Assert.Equal(1, PlayerPrefs.GetInt("ModeViwe"));
		other.modeIn();
		Assert.Equal(0, PlayerPrefs.GetInt("ModeViwe"));
		// gpHide clears the plus button; after gpShow, a click on it stores googleplus 1.
		other.gpHide();
		Assert.Null(AN_PlusButton.shown);
		other.gpShow();
		AN_PlusButton.shown.Click();
		Assert.Equal(1, PlayerPrefs.GetInt("googleplus"));
		// Output is cleared so the rate-us link checked next can only come from rateUs.
		printed.GetStringBuilder().Clear();
		other.rateUs();
		saw("[open url] market://details?id=com.example.zombieshooter");
	}

	[Fact]
	public void J6_GooglePlayLeaderboard()
	{
		Engine.Frame();
		PlayerPrefs.SetInt("highScore", 4800);
		// With a stored high score of 4800, the first call only connects and finds no leaderboard;
		// the second shows it, and its score line is logged on the next frame. After the
		// connection drops, the third logs a not-signed-in error.
		menu.menuGps.startGooglePlayService();
		Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
		saw("Connected!");
		Assert.Null(GooglePlayManager.instance.GetLeaderBoard("YOUR_LEADERBOARD_ID"));

		menu.menuGps.startGooglePlayService();
		saw("[google play] leaderboard YOUR_LEADERBOARD_ID shown");
		Engine.Frame();
		saw("YOUR_LEADERBOARD_ID :  score4800");

		menu.menuGps.startGooglePlayService();
		GooglePlayConnection.State = GPConnectionState.STATE_DISCONNECTED;
		Engine.Frame();
		saw("[message] Leader-Boards Loaded error: not signed in");
	}

	[Fact]
	public void ExplosionNowConnectsAfterTwoSecondsOnlyWhenDisconnected()
	{
		Engine.Frame();
		// explosionNow waits about two seconds: still not connected at 1.9 s, connected by 2.1 s.
		menu.menuGps.StartCoroutine(menu.menuGps.explosionNow());
		Engine.Run(1.9f);
		Assert.NotEqual(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
		Engine.Run(0.2f);
		Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
		// A second run while connected must not sign in again: splitting on the sign-in line gives
		// two pieces, so it appears only once.
		menu.menuGps.StartCoroutine(menu.menuGps.explosionNow());
		Engine.Run(2.1f);
		Assert.Equal(2, printed.ToString().Split("[google play] signed in").Length);
	}
}
