/*
 * Checks health, death and scoring on the player, human soldiers and zombies, then the health bar,
 * kill bar and score labels and the enemy and raycast guns. Every test runs in the level-5 scene
 * the constructor builds, so a Shooter-tagged player and the level's game-over UI already exist.
 * Extra objects come from make or human, and most tests run a frame before acting so those objects
 * have been through one before they are hurt or read.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class HealthTests : GameTest
{
	/// <summary>
	/// The level-5 controller; the death and count-down tests watch its gameOverUI.
	/// </summary>
	readonly levelControlSC control;

	public HealthTests()
	{
		control = Scenes.buildLevel(5);
	}

	[Fact]
	public void J13_HealthDeathAndScore()
	{
		addHealthAndScoreSC me = player();
		// One frame first, so currHealth holds the starting value; the labels asserted below imply
		// it is 100.
		Engine.Frame();
		float start = me.currHealth;
		me.addSubHealth(-20f);
		// A -20 hit costs only 10 here: the text shows 90, the bar 0.9 and the hurt overlay 0.1
		// alpha.
		Assert.Equal(start - 10f, me.currHealth);
		Assert.Equal("90", me.healthState.text);
		Assert.Equal(0.9f, me.healthBar.value, 2);
		Assert.Equal(0.1f, me.hurtUI.alpha, 2);
		Engine.Frame();
		// Health climbs back 0.125 in one frame at normal time scale.
		Assert.Equal(start - 9.875f, me.currHealth, 3);
		Time.timeScale = 0.5f;
		// At half time scale the same -20 hit takes only 2.5, from start - 9.875 to start -
		// 12.375.
		me.addSubHealth(-20f);
		Assert.Equal(start - 12.375f, me.currHealth, 3);

		Time.timeScale = 1f;
		// A -200 hit kills; one frame later the death camera is on and turned to 2 degrees of yaw,
		// and the game-over UI shows.
		me.addSubHealth(-200f);
		Engine.Frame();
		Assert.True(me.camRotation.activeSelf);
		Assert.Equal(2f, me.camRotation.transform.eulerAngles.y, 2);
		Assert.True(control.gameOverUI.activeSelf);
	}

	[Fact]
	public void CountDownEndsThePlayersGameWhenTimeCutRunsOut()
	{
		addHealthAndScoreSC me = player();
		// With countDown on, timeCut is the time left: the game must still run at 0.96 s and be
		// over, with the player dead, by 1.02 s.
		me.countDown = true;
		me.timeCut = 1f;
		Engine.Run(0.96f);
		Assert.False(control.gameOverUI.activeSelf);
		Engine.Run(0.06f);
		Assert.True(control.gameOverUI.activeSelf);
		Assert.True(me.playerDead);
	}

	[Fact]
	public void AHumanKilledByBodyShotsScoresCountsAndGoes()
	{
		addHealthAndScoreSC enemy = human(new Vector3(5f, 0f, 0f));
		// A stored high score of 4000 lies below any award in the asserted 4500–5499 range, so the
		// kill must raise it to the award.
		PlayerPrefs.SetInt("highScore", 4000);
		Engine.Frame();
		// The -150 hit kills the soldier; by the next frame its animation has switched from aiming
		// to the front death.
		enemy.addSubHealth(-150f);
		Engine.Frame();
		Animation clips = enemy.GetComponent<Animation>();
		Assert.True(clips.IsPlaying("death_from_the_front"));
		Assert.False(clips.IsPlaying("idle_aiming"));
		// The award is random within the range; it is read from the total label and must match the
		// "+" label, curScore and the new high score.
		int award = int.Parse(enemy.totalScore.text);
		Assert.InRange(award, 4500, 5499);
		Assert.Equal("+" + award, enemy.score.text);
		Assert.Equal(award, PlayerPrefs.GetInt("curScore"));
		Assert.Equal(award, PlayerPrefs.GetInt("highScore"));
		// All three tweens start on the kill and are at most 5 percent of the way in.
		Assert.True(enemy.ta.enabled && enemy.tp.enabled && enemy.ts.enabled);
		Assert.InRange(enemy.ta.tweenFactor, 0f, 0.05f);
		Assert.Equal(1, levelControlSC.enKillSolderNum);
		// The body remains at 2.4 s and is gone by 2.6 s, and removing it must not count the kill
		// a second time.
		Engine.Run(2.4f);
		Assert.Contains(Object.FindObjectsOfType<RootMotionCharacter>(), r => r.playerMode == RootMotionCharacter.PlayerMode.Enemy);
		Engine.Run(0.2f);
		Assert.DoesNotContain(Object.FindObjectsOfType<RootMotionCharacter>(), r => r.playerMode == RootMotionCharacter.PlayerMode.Enemy);
		Assert.Equal(1, levelControlSC.enKillSolderNum);
	}

	[Fact]
	public void AZombieAtNoHealthDiesScoresAndLeavesAnEffect()
	{
		addHealthAndScoreSC zombie = Scenes.buildZombie();
		zombie.transform.position = new Vector3(5f, 0f, 5f);
		// The death effect is a registered prefab, here a bare GUIText object, so the single
		// GUIText found later must be the copy spawned at the zombie's place.
		zombie.sfxObj = make("Effect", typeof(GUIText));
		Engine.Prefab(zombie.sfxObj);
		// A high score no award can reach, so the kill must leave it untouched.
		PlayerPrefs.SetInt("highScore", 999999);
		Engine.Frame();
		zombie.addSubHealth(-150f);
		Engine.Frame();
		Assert.Equal("dead", zombie.GetComponent<Animator>().state);
		Assert.Equal(1, levelControlSC.enKillSolderNum);
		Assert.InRange(PlayerPrefs.GetInt("curScore"), 4500, 5499);
		Assert.Equal(999999, PlayerPrefs.GetInt("highScore"));
		Assert.Equal(zombie.transform.position, Assert.Single(Object.FindObjectsOfType<GUIText>()).transform.position);
		// The dead zombie remains at 1.4 s and is gone by 1.6 s.
		Engine.Run(1.4f);
		Assert.Single(Object.FindObjectsOfType<LocomotionMaleScript>());
		Engine.Run(0.2f);
		Assert.Empty(Object.FindObjectsOfType<LocomotionMaleScript>());
		Assert.Equal(1, levelControlSC.enKillSolderNum);
	}

	[Fact]
	public void ExplosionNowBringsTheZombieBackAndStandsItUp()
	{
		addHealthAndScoreSC zombie = Scenes.buildZombie();
		zombie.me2 = zombie.GetComponent<Animator>();
		zombie.me3 = zombie.GetComponent<Collider>();
		zombie.me2.enabled = zombie.me3.enabled = zombie.enemyRootAnim.enabled = false;
		Engine.Frame();
		zombie.StartCoroutine(zombie.explosionNow());
		// Nothing returns before 0.98 s; by 2.02 s every part is active or enabled again and the
		// animator is in standUp.
		Engine.Run(0.98f);
		Assert.False(zombie.me1.activeSelf || zombie.me2.enabled || zombie.me3.enabled);
		Engine.Run(1.04f);
		Assert.True(zombie.me1.activeSelf && zombie.me5.activeSelf && zombie.me8.activeSelf && zombie.me2.enabled && zombie.me3.enabled && zombie.enemyRootAnim.enabled);
		Assert.Equal("standUp", zombie.me2.state);
	}

	[Fact]
	public void J14_EnemyGunAndLegacyHud()
	{
		healthbar bar = make("HealthBar", typeof(healthbar)).GetComponent<healthbar>();
		Scenes.fill(bar);
		bar.textsize = 10f;
		raygunSC gun = make("Raygun", typeof(AudioSource), typeof(raygunSC)).GetComponent<raygunSC>();
		gun.rocketPrefab = make("Rocket", typeof(Rigidbody)).GetComponent<Rigidbody>();
		Engine.Prefab(gun.rocketPrefab.gameObject);
		gun.playerShooter = GameObject.FindGameObjectWithTag("Shooter").transform;
		gun.enemyShooter = new GameObject("EnemyHand").transform;
		gun.enemyShooter.position = new Vector3(0f, 0f, 30f);
		// At 60 rounds a minute the gun fires once a second; the muzzle flash is lit in exactly
		// one counted frame per rocket, so lit must equal the rocket count.
		gun.fireraterpm = 60f;
		Scenes.fill(gun);
		int lit = 0;
		for (int i = 0; i < 1000; i++)
		{
			Engine.Frame();
			lit += gun.flash.enabled ? 1 : 0;
		}
		Rigidbody[] rockets = Object.FindObjectsOfType<Rigidbody>();
		Assert.InRange(rockets.Length, 17, 22);
		Assert.Equal(rockets.Length, lit);
		// rockets[0] ends with a velocity of 200 straight down.
		Assert.Equal(new Vector3(0f, -200f, 0f), rockets[0].velocity);
		// The gun ends up facing -z.
		Assert.Equal(-1f, gun.transform.TransformDirection(Vector3.forward).z, 3);
		Assert.True(gun.bulletHit);
		// Each hit takes 5 from the 100-point bar, so the hits are counted from the health lost;
		// the range asks for at least 3 hits and at least 3 misses.
		float hits = (100f - bar.currenthealth) / 5f;
		Assert.InRange(hits, 3f, rockets.Length - 3f);
	}

	[Fact]
	public void HealthBarClampsEasesTheOverlayAndEndsTheGameAtZero()
	{
		healthbar bar = make("HealthBar", typeof(healthbar)).GetComponent<healthbar>();
		Scenes.fill(bar);
		bar.textsize = 10f;
		Engine.Frame();
		// -60 leaves 40, and the bar's rect shrinks to 0.16 of the screen width.
		bar.changeHealth(-60f);
		Assert.Equal(40f, bar.currenthealth);
		Assert.Equal(Screen.width * 0.16f, bar.rect.width, 1);
		// After a second at 40 health the red overlay has eased to 0.3 alpha and the label reads
		// 40%; after healing to 70 it eases down into 0.16–0.25.
		Engine.Run(1f);
		Assert.Equal(0.3f, bar.redCornor.color.a, 3);
		Assert.Equal("40%", bar.score.text);
		bar.changeHealth(30f);
		Engine.Run(1f);
		Assert.InRange(bar.redCornor.color.a, 0.16f, 0.25f);
		// Health clamps to 0..100 either way, and reaching 0 loads GameOver on the next frame.
		bar.changeHealth(500f);
		Assert.Equal(100f, bar.currenthealth);
		bar.changeHealth(-500f);
		Assert.Equal(0f, bar.currenthealth);
		Engine.Frame();
		Assert.Equal("GameOver", loaded);
	}

	[Fact]
	public void KillBarScoreAndHighScoreLabels()
	{
		scoreSC score = make("Score", typeof(scoreSC)).GetComponent<scoreSC>();
		highscoreSC high = make("High", typeof(highscoreSC)).GetComponent<highscoreSC>();
		Scenes.fill(score);
		Scenes.fill(high);
		// The score label shows CurrentScore and copies it to LastScore; the high label shows 7
		// although HighScore is 5, the larger of the two.
		PlayerPrefs.SetInt("CurrentScore", 7);
		PlayerPrefs.SetInt("HighScore", 5);
		Engine.Frame();
		Assert.Equal("Score:7", score.dispalyScore.text);
		Assert.Equal(7, PlayerPrefs.GetInt("LastScore"));
		Assert.Equal("HighScore:7", high.dispalyScore.text);

		killbar kills = make("KillBar", typeof(killbar)).GetComponent<killbar>();
		Scenes.fill(kills);
		kills.textsize = 10f;
		Engine.Frame();
		Assert.Equal("Kills:0", kills.score.text);
		Assert.Equal(7, PlayerPrefs.GetInt("LastScore"));
		// changeScore writes the kills to CurrentScore, and both labels show the new value on the
		// next frame.
		kills.changeScore(9);
		Engine.Frame();
		Assert.Equal("Kills:9", kills.score.text);
		Assert.Equal(9, PlayerPrefs.GetInt("CurrentScore"));
		Assert.Equal("HighScore:9", high.dispalyScore.text);
		Assert.Equal("Score:9", score.dispalyScore.text);
	}

	[Fact]
	public void RaycastGunTellsEnemiesWithinAHundredUnitsFromMisses()
	{
		raycastgun gun = make("Gun", typeof(raycastgun)).GetComponent<raycastgun>();
		Scenes.fill(gun);
		gun.transform.position = new Vector3(0f, 20f, 0f);
		GameObject target = make("enemy", typeof(Collider));
		target.transform.position = new Vector3(0f, 20f, 50f);
		Engine.Frame();
		Assert.Equal("I Shot", gun.textME.text);
		target.tag = "wall";
		Engine.Frame();
		Assert.Equal("I miss", gun.textME.text);
		target.tag = "enemy";
		target.transform.position = new Vector3(0f, 20f, 150f);
		Engine.Frame();
		Assert.Equal("I miss", gun.textME.text);
	}
}
