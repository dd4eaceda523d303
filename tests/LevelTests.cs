/*
 * Builds each level scene by number and checks the mission scripts: their timers, kill goals and
 * last points, the unlocks saved at game over and the zombies kept alive. It also checks the level
 * controller's game-over, pause, money, score and level-launch calls. level sets TempLevel and the
 * loaded scene name before building, so the level starts with the number it was built for. mission
 * returns the level's mission component as dynamic, as each level has its own mission type with
 * like-named fields. Loops over levels call Engine.Reset first, so no object or saved value
 * carries over.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class LevelTests : GameTest
{
	static levelControlSC level(int number)
	{
		PlayerPrefs.SetInt("TempLevel", number);
		Application.loadedLevelName = "JustPlaya" + number;
		return Scenes.buildLevel(number);
	}

	static dynamic mission(levelControlSC control, int number)
	{
		// Scenes.missions lists the mission types by level, level 1 at index 0.
		return control.GetComponent(Scenes.missions[number - 1]);
	}

	[Fact]
	public void J9_LevelMissions()
	{
		levelControlSC control = level(7);
		Level7InfiniteSC seven = control.GetComponent<Level7InfiniteSC>();
		// 5.02 s gives a time label of 0:5, minutes and seconds with no zero padding.
		Engine.Run(5.02f);
		Assert.Same(seven.levSkybox, RenderSettings.skybox);
		Assert.Equal("0:5", seven.displayTime.text);
		Assert.Equal(" 0", seven.displayKillNumber.text);
		// Level 7 keeps eight zombies out.
		Assert.Equal(8, Object.FindObjectsOfType<LocomotionMaleScript>().Length);
		// Twenty kills end level 7: game over shows 76–80 frames later, the timer reads TIME OUT
		// and unlocledLevel is 1.
		levelControlSC.enKillSolderNum = 20;
		Assert.InRange(framesUntil(() => control.gameOverUI.activeSelf), 76, 80);
		Assert.Equal("TIME OUT", seven.displayTime.text);
		Assert.Equal(1, PlayerPrefs.GetInt("unlocledLevel"));
		Assert.True(control.gameOverUI.activeSelf);
	}

	[Fact]
	public void UnclockedTimerShowsMinutesAndSeconds()
	{
		levelControlSC control = level(2);
		// 125 s reads 2:5, two minutes and five seconds.
		Engine.Run(125.02f);
		Assert.Equal("2:5", control.level2.displayTime.text);
		Assert.True(control.level2.lev2GameOblect.activeSelf);
	}

	[Fact]
	public void ClockedLevelsTimeOutWithTheirUnlockAndStandWhilePaused()
	{
		// The unlocledLevel expected after each level's time-out, level 1 first: only level 6
		// raises it, from the 3 set below to 7.
		int[] unlocks = { 3, 3, 3, 3, 3, 7, 3 };
		for (int n = 1; n <= 7; n++)
		{
			Engine.Reset();
			PlayerPrefs.SetInt("unlocledLevel", 3);
			levelControlSC control = level(n);
			dynamic m = mission(control, n);
			// Each mission is forced onto a 2 s clock.
			m.clocked = true;
			m.missionTime = 2f;
			Engine.Run(1f);
			// At 0.001 time scale five more seconds add only about 0.005 to curTime, so it stays
			// near the 1 s already run; the remaining second then takes about fifty frames.
			Time.timeScale = 0.001f;
			Engine.Run(5f);
			Assert.InRange((float)m.curTime, 0.9f, 1.1f);
			Time.timeScale = 1f;
			Assert.InRange(framesUntil(() => control.gameOverUI.activeSelf), 49, 51);
			Assert.Equal("TIME OUT", (string)m.displayTime.text);
			Assert.Equal(unlocks[n - 1], PlayerPrefs.GetInt("unlocledLevel"));
			Assert.True(control.gameOverUI.activeSelf);
		}
	}

	[Fact]
	public void KillGoalsAndTheLastPointEndLevelsAndUnlockTheNext()
	{
		// Each case gives a level, the kills to set, whether to switch on its last point and the
		// prefs key that must become 1; a null key means no unlock, checked as Level3 staying 0.
		var cases = new (int level, int kills, bool last, string unlock)[] { (1, 2, false, null), (2, 9, false, "Level3"), (3, 20, false, "Level4"), (4, 30, false, "Level5"), (4, 0, true, "Level5"), (5, 0, true, "Level6"), (6, 20, false, null) };
		foreach (var c in cases)
		{
			Engine.Reset();
			levelControlSC control = level(c.level);
			// One frame before setting the kills, because the level's first frame clears
			// enKillSolderNum, as J10_LevelControl shows.
			Engine.Frame();
			levelControlSC.enKillSolderNum = c.kills;
			if (c.last)
			{
				((GameObject)mission(control, c.level).lastPoint).SetActive(true);
			}
			// A kill goal or the last point ends the level 76–80 frames later; level 4 unlocks
			// Level5 either way.
			Assert.InRange(framesUntil(() => control.gameOverUI.activeSelf), 76, 80);
			Assert.Equal(c.unlock == null ? 0 : 1, PlayerPrefs.GetInt(c.unlock ?? "Level3"));
		}
	}

	[Fact]
	public void LevelsKeepTheirZombiesAliveAtTheirSpawnPoints()
	{
		// Zombies expected alive, indexed by level minus one; only levels 3, 4 and 6 are built.
		int[] alive = { 0, 0, 4, 5, 0, 5 };
		foreach (int n in new[] { 3, 4, 6 })
		{
			Engine.Reset();
			levelControlSC control = level(n);
			// Ground at height 2: level 6 zombies stand on it, while levels 3 and 4 keep y = 0.
			Terrain.activeTerrain.height = 2f;
			Engine.Run(0.1f);
			LocomotionMaleScript[] zombies = Object.FindObjectsOfType<LocomotionMaleScript>();
			Assert.Equal(alive[n - 1], zombies.Length);
			Assert.Equal(alive[n - 1], levelControlSC.liveEnemy());
			foreach (LocomotionMaleScript zombie in zombies)
			{
				// Every zombie stands at one of the spawn z values 10, 14 or 18.
				Assert.Contains(zombie.transform.position.z, new[] { 10f, 14f, 18f });
				Assert.Equal(n == 6 ? 2f : 0f, zombie.transform.position.y);
			}
		}
		// The Level6ChallangeSC found is the last loop's level 6; it shows 0 of a 20-kill goal and
		// has set rif1_M_ammo to 1000.
		Level6ChallangeSC six = Object.FindObjectsOfType<Level6ChallangeSC>()[0];
		Assert.Equal(" 0/20", six.displayKillNumber.text);
		Assert.Equal(1000, six.tes.rif1_M_ammo);
	}

	[Fact]
	public void GameOverEndsTheLevelOnTheNextRunningFrame()
	{
		levelControlSC control = level(5);
		Engine.Frame();
		// gameOver called at 0.001 time scale leaves the UI hidden through 0.2 s of frames; the
		// first frame at normal scale shows it, with TIME OUT.
		Time.timeScale = 0.001f;
		control.GetComponent<Level5SC>().gameOver();
		Engine.Run(0.2f);
		Assert.False(control.gameOverUI.activeSelf);
		Time.timeScale = 1f;
		Engine.Frame();
		Assert.True(control.gameOverUI.activeSelf);
		Assert.Equal("TIME OUT", control.GetComponent<Level5SC>().displayTime.text);
	}

	[Fact]
	public void J10_LevelControl()
	{
		levelControlSC control = level(2);
		// An initialized ad controller lets the game-over and pause calls show an interstitial on
		// the next frame.
		AndroidAdMobController.instance.Init("unit");
		// Stale values the level's first frame must reset: the kills back to 0 and the time scale
		// to 1.
		levelControlSC.enKillSolderNum = 3;
		Time.timeScale = 0.5f;
		PlayerPrefs.SetInt("curScore", 2550);
		PlayerPrefs.SetInt("totalScore", 100);
		PlayerPrefs.SetInt("totalGold", 5);
		PlayerPrefs.SetInt("highScore", 3000);
		// The first frame also enables only the level-2 mission script and logs an analytics view
		// with the scene name.
		Engine.Frame();
		Assert.Equal(0, levelControlSC.enKillSolderNum);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(control.level2.enabled);
		Assert.False(control.level1.enabled);
		saw("[analytics] view ZVSM_3D Lev: JustPlaya2");

		// Game over slows time to 0.1, shows curScore 2550 and highScore 3000, adds curScore to
		// totalScore (100 + 2550 = 2650), raises totalGold into 40–49 and zeroes curScore; the
		// analytics line reports the new total 2650.
		control.launchGameOverMenu();
		Assert.Equal(0.1f, Time.timeScale);
		Assert.True(control.gameOverUI.activeSelf);
		Assert.Equal("2550", control.displayScore.text);
		Assert.Equal("3000", control.displayHighScore.text);
		Assert.Equal(2650, PlayerPrefs.GetInt("totalScore"));
		Assert.InRange(PlayerPrefs.GetInt("totalGold"), 40, 49);
		Assert.Equal(0, PlayerPrefs.GetInt("curScore"));
		saw("[analytics] event ZombieV_1: JustPlaya2 | gameEnd | CurScore: 2650 /HScore: 3000");
		saw("[analytics] event ZombieV_1:ViewMode | ModeViwe: 0 | In/Out | 0");
		Engine.Frame();
		saw("[ad] interstitial unit shown");

		// launchMainMenu restores normal time and loads MainMenu.
		control.launchMainMenu();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseResumeMuteAndSceneChanges()
	{
		levelControlSC control = level(2);
		AndroidAdMobController.instance.Init("unit");
		Engine.Frame();
		// Pausing stops time and shows an ad on the next frame; resuming hides the menu, saves
		// pauseStatus as false and restores time.
		control.pauseMenu();
		Assert.True(control.pauseMenuUI.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Engine.Frame();
		saw("[ad] interstitial unit shown");
		control.resumeGame();
		Assert.False(control.pauseMenuUI.activeSelf);
		Assert.Equal("false", PlayerPrefs.GetString("pauseStatus"));
		Assert.Equal(1f, Time.timeScale);
		// muteToggle flips AudioListener.pause on each call.
		control.muteToggle();
		Assert.True(AudioListener.pause);
		control.muteToggle();
		Assert.False(AudioListener.pause);
		Time.timeScale = 0.1f;
		// restart and launchSelectMenu both reset time from 0.1 to 1; restart reloads the current
		// scene, which loaded shows after the next frame.
		control.restart();
		Assert.Equal(1f, Time.timeScale);
		Engine.Frame();
		Assert.Equal("JustPlaya2", loaded);
		Time.timeScale = 0.1f;
		control.launchSelectMenu();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MoneyScoreCountersAndLevelGates()
	{
		levelControlSC control = level(2);
		Engine.Frame();
		// Adding 5 must show $7.
		control.addMoney(5);
		Assert.Equal("$7", control.moneyLable.text);
		PlayerPrefs.SetInt("highScore", 500);
		PlayerPrefs.SetInt("curScore", 300);
		// addScore shows both values and raises highScore to curScore when curScore is larger, 600
		// over 500.
		control.addScore();
		Assert.Equal("Score:300", control.displayScore.text);
		Assert.Equal("HighScore:500", control.displayHighScore.text);
		PlayerPrefs.SetInt("curScore", 600);
		control.addScore();
		Assert.Equal(600, PlayerPrefs.GetInt("highScore"));

		// liveEnemy gives 7 - 3 = 4 and stores it in enLiveNum; totalEnemy gives 6 for the same
		// counts.
		levelControlSC.enSolderNum = 7;
		levelControlSC.enKillSolderNum = 3;
		Assert.Equal(4, levelControlSC.liveEnemy());
		Assert.Equal(4, levelControlSC.enLiveNum);
		Assert.Equal(6, levelControlSC.totalEnemy());

		// launchLv1 to launchLv4 pair with the scene names at the same index.
		System.Action[] launches = { control.launchLv1, control.launchLv2, control.launchLv3, control.launchLv4 };
		string[] scenes = { "JustPlaya", "CanyonMySceneLv2", "CanyonMySceneLv3", "CanyonMySceneLv4" };
		for (int n = 1; n <= 4; n++)
		{
			// With unlocledLevel one below n the launch is refused, seen as the scene name set
			// just before staying JustPlaya2; at n it loads the scene and saves the level number
			// and the scene it left.
			PlayerPrefs.SetInt("unlocledLevel", n - 1);
			Application.loadedLevelName = "JustPlaya2";
			launches[n - 1]();
			Assert.Equal("JustPlaya2", Application.loadedLevelName);
			PlayerPrefs.SetInt("unlocledLevel", n);
			launches[n - 1]();
			Assert.Equal(scenes[n - 1], Application.loadedLevelName);
			Assert.Equal(n, PlayerPrefs.GetInt("currentLevel"));
			Assert.Equal("JustPlaya2", PlayerPrefs.GetString("previousLevel"));
		}
	}

	[Fact]
	public void Levels3And6PlayedFromTheMenuReachTheirKillGoals()
	{
		// Each pick starts the game from the menu, presses the fire button and runs up to 3000
		// frames.
		foreach (System.Action<MenuSC> pick in new System.Action<MenuSC>[] { menu => menu.selLev3(), menu => menu.selLev6() })
		{
			Engine.Reset();
			levelControlSC control = fromMenu(pick);
			Level6ChallangeSC six = control.GetComponent<Level6ChallangeSC>();
			// shown starts true for level 3, which has no Level6ChallangeSC, so only level 6 must
			// show 20/20 on its counter at some frame before game over.
			bool shown = six == null;
			Object.FindObjectsOfType<tesits1>()[0].fireButEasy.Press();
			framesUntil(() => { shown |= six != null && six.displayKillNumber.text == " 20/20"; return control.gameOverUI.activeSelf; }, 3000);
			Assert.True(control.gameOverUI.activeSelf);
			Assert.True(shown);
			// The kill count may end one past the goal of 20.
			Assert.InRange(levelControlSC.enKillSolderNum, 20, 21);
		}
	}

	[Fact]
	public void ThePlayerKeepsHisPlaceThroughThePauseMenuAndShootsAgain()
	{
		levelControlSC control = level(7);
		Transform me = GameObject.FindGameObjectWithTag("Shooter").transform;
		Engine.Frame();
		// A second spent paused must not move the player or print any line containing assign
		// attempt; firing afterwards must still kill within 3 s.
		Vector3 at = me.position;
		control.pauseMenu();
		Engine.Run(1f);
		control.resumeGame();
		Engine.Frame();
		Assert.Equal(at, me.position);
		Assert.DoesNotContain("assign attempt", printed.ToString());
		Object.FindObjectsOfType<tesits1>()[0].fireButEasy.Press();
		Engine.Run(3f);
		Assert.True(levelControlSC.enKillSolderNum > 0);
	}

	[Fact]
	public void J11_PauseMenu()
	{
		level(7);
		puaseButtonSC button = make("Pause", typeof(puaseButtonSC)).GetComponent<puaseButtonSC>();
		Scenes.fill(button);
		GameObject resume = make("Resume", typeof(Renderer), typeof(AudioSource), typeof(resumeSC));
		// After the first frame the pause box shows; pauseButtonPressed toggles between 0.001 time
		// scale with the panel shown and normal time with it hidden.
		Engine.Frame();
		Assert.True(button.pauseMenuBox.activeSelf);
		button.pauseButtonPressed();
		Assert.Equal(0.001f, Time.timeScale);
		Assert.True(button.pausePanel.activeSelf);
		button.pauseButtonPressed();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(button.pausePanel.activeSelf);

		button.pauseButtonPressed();
		// OnMouseUp on the resume object unpauses; sent again while not paused, it leaves a time
		// scale of 0.5 alone.
		resume.SendMessage("OnMouseUp");
		Assert.False(button.paused);
		Assert.Equal(1f, Time.timeScale);
		Time.timeScale = 0.5f;
		resume.SendMessage("OnMouseUp");
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void PauseMenuSoundSensitivityAndSceneButtons()
	{
		level(7);
		puaseButtonSC button = make("Pause", typeof(puaseButtonSC)).GetComponent<puaseButtonSC>();
		Scenes.fill(button);
		Engine.Frame();
		// soundOnOff pauses the audio and labels it Sound:True.
		button.soundOnOff();
		Assert.True(AudioListener.pause);
		Assert.Equal("Sound:True", button.soundCheckLable.text);
		// The two sensitivity sliders mirror each other: 0.5 labels Sensivity7 and 0.2 labels
		// Sensivity3.
		button.sensivityNgui.value = 0.5f;
		button.sensivitySlider();
		Assert.Equal("Sensivity7", button.sensivityValueNgui.text);
		Assert.Equal(0.5f, button.sensivityNguiOnScr.value);
		button.sensivityNguiOnScr.value = 0.2f;
		button.sensivitySliderOnScr();
		Assert.Equal("Sensivity3", button.sensivityValueNguiOnScr.text);
		Assert.Equal(0.2f, button.sensivityNgui.value);

		// reStart hides the panel, restores time and reloads JustPlaya7 by the next frame;
		// mainMenu also restores time.
		button.pausePanel.SetActive(true);
		Time.timeScale = 0.001f;
		button.reStart();
		Assert.False(button.pausePanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Engine.Frame();
		Assert.Equal("JustPlaya7", loaded);
		Time.timeScale = 0.001f;
		button.mainMenu();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
