/*
 * Fires the player's gun in built levels and checks ammo labels, fire rate, damage, reloads,
 * weapon switching, scope zoom and kills. play() builds a level and caches the gun and the muzzle
 * object tagged "bullfire". shots() then counts the frames in which its flash is lit, which stand
 * for rounds fired. Tests set the sixPack pref before play() when they need a different starting
 * rifle.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class WeaponTests : GameTest
{
	levelControlSC control;
	tesits1 gun;
	bullethol bull;

	/// <summary>
	/// Level 5's scene unless another is given; level 5 spawns nothing: the player with the gun
	/// looking down +z.
	/// </summary>
	void play(levelControlSC level = null)
	{
		control = level ?? Scenes.buildLevel(5);
		gun = Object.FindObjectsOfType<tesits1>()[0];
		bull = GameObject.FindGameObjectWithTag("bullfire").GetComponent<bullethol>();
	}

	int shots(float seconds)
	{
		int lit = 0;
		// Runs seconds / 0.02 frames; 0.02 s gives one frame and 3 s gives 150.
		for (int i = (int)(seconds / 0.02f); i > 0; i--)
		{
			Engine.Frame();
			lit += bull.flash.enabled ? 1 : 0;
		}
		return lit;
	}

	[Fact]
	public void J12_PlayerWeapons()
	{
		// sixPack 4 starts with rifle 4 shown and 200 rounds.
		PlayerPrefs.SetInt("sixPack", 4);
		play();
		addHealthAndScoreSC zombie = Scenes.buildZombie();
		zombie.transform.position = new Vector3(0f, 0f, 20f);
		Engine.Frame();
		Assert.True(gun.InCam.activeSelf);
		Assert.False(gun.OutCam.activeSelf);
		Assert.Same(gun.InCam.GetComponent<Camera>(), gun.wayPointS.Camera);
		Assert.Equal("Transparent/Diffuse", gun.LodSkin.material.shader.name);
		Assert.True(gun.rif4_3d.activeSelf);
		Assert.False(gun.rif5_3d.activeSelf || gun.rif1_3d.activeSelf);
		Assert.Equal("200/0", gun.ammo_Label.text);

		gun.fireButEasy.Press();
		// Pressing fire lights the flash on the first frame and fires one round: 199/200 = 0.995
		// on the slider, and the zombie at z = 20 drops to about 75 health.
		Assert.Equal(1, shots(0.02f));
		Assert.Equal("199/0", gun.ammo_Label.text);
		Assert.Equal(0.995f, gun.ammo_Slider.value);
		Assert.InRange(zombie.currHealth, 75f, 76f);
		Assert.Equal("hit", zombie.GetComponent<Animator>().state);
		Assert.Equal(0, shots(0.02f));
		// The next frame is dark, and 3 s of held fire gives 27–28 rounds.
		Assert.InRange(shots(3f), 27, 28);
		gun.fireButEasy.Release();
		Assert.Equal(0, shots(1f));
	}

	[Fact]
	public void MagazinesReloadOnTheirLastRound()
	{
		play();
		// 400 rounds fill a 200-round magazine, leaving 200 in reserve.
		gun.rif1_M_ammo = 400;
		Engine.Frame();
		Assert.Equal("200/200", gun.ammo_Label.text);
		gun.fireButEasy.Press();
		int fired = 0;
		while (fired < 199)
		{
			fired += shots(0.02f);
		}
		// The reload starts only with the last round: after 199 shots the label reads 1/200, and
		// after the 200th it reads 200/0.
		Assert.Equal("1/200", gun.ammo_Label.text);
		Assert.False(gun.rootAnim.GetComponent<Animation>().IsPlaying("reloading"));
		while (fired < 200)
		{
			fired += shots(0.02f);
		}
		Assert.True(gun.rootAnim.GetComponent<Animation>().IsPlaying("reloading"));
		Assert.Equal("200/0", gun.ammo_Label.text);
		Assert.Equal(1f, gun.ammo_Slider.value);
	}

	[Fact]
	public void NextWeaponCyclesSlotsAndGrenadesWaitForTheReload()
	{
		play();
		gun.rif16_3d = make("Grenade", typeof(Rigidbody));
		Engine.Prefab(gun.rif16_3d);
		gun.barrelEnd.position = new Vector3(0f, 1f, 2f);
		Engine.Frame();
		// The first switch selects rifle 15, with 600 rounds at 100 rpm.
		gun.nextWeapon();
		Engine.Frame();
		Assert.True(gun.rif15_3d.activeSelf);
		Assert.Equal(100f, bull.fireraterpm);
		Assert.Equal("600/0", gun.ammo_Label.text);
		Assert.True(gun.weapon2Png.enabled);

		gun.nextWeapon();
		Assert.Equal("400/0", gun.ammo_Label.text);
		Assert.Equal(3, bull.weaponSelection);
		// While the reload plays, fire is blocked; the grenade appears between 0.9 and 1.1 s, at
		// barrelEnd, using one round.
		gun.rootAnim.reloadAnim();
		gun.fireButEasy.Press();
		Assert.False(bull.fire);
		Engine.Run(0.9f);
		Assert.Empty(Object.FindObjectsOfType<Rigidbody>());
		Engine.Run(0.2f);
		Rigidbody grenade = Assert.Single(Object.FindObjectsOfType<Rigidbody>());
		Assert.Equal(gun.barrelEnd.position, grenade.transform.position);
		Assert.Equal("399/0", gun.ammo_Label.text);
		Assert.False(bull.nade);
		gun.fireButEasy.Release();
		// With no rounds left, pressing fire spawns no grenade.
		gun.rif3_M_ammo = 0;
		gun.fireButEasy.Press();
		Engine.Frame();
		Assert.Single(Object.FindObjectsOfType<Rigidbody>());

		// The third switch wraps back to weapon 1.
		gun.nextWeapon();
		Assert.Equal(1, bull.weaponSelection);
		Assert.True(gun.weapon1Png.enabled);
		Assert.False(gun.weapon3Png.enabled);
	}

	[Fact]
	public void ScopeReachZoomAndFieldOfView()
	{
		PlayerPrefs.SetInt("sixPack", 2);
		play();
		addHealthAndScoreSC far = Scenes.buildZombie();
		far.transform.position = new Vector3(0f, 0f, 500f);
		Engine.Frame();
		gun.fireButEasy.Press();
		shots(0.2f);
		// The target at z = 500 is out of reach without the scope, so its health stays at 100.
		Assert.Equal(100f, far.currHealth, 0);

		Assert.True(gun.rif2_3d.activeInHierarchy);
		gun.scopeButton();
		Assert.False(gun.rif2_3d.activeInHierarchy);
		Assert.True(gun.zoom.activeSelf);
		Assert.True(gun.Scope.enabled);
		Assert.Equal("Rifel", tesits1.view);
		shots(0.2f);
		// Scoped, the same burst hits, and the field of view narrows into 30..45 within a second.
		Assert.InRange(far.currHealth, 74f, 90f);
		Engine.Run(1f);
		Assert.InRange(Camera.main.fieldOfView, 30f, 45f);

		gun.scopeButton();
		Assert.True(gun.rif2_3d.activeInHierarchy);
		Assert.False(gun.zoom.activeSelf);
		Assert.Equal("Scope", tesits1.view);
		gun.fireButEasy.Release();
		// Unscoped and released, the field of view recovers to 55..60.
		Engine.Run(3f);
		Assert.InRange(Camera.main.fieldOfView, 55f, 60f);

		// zoomPlus steps through this list and stops at 2. zoomMins from 4 goes to 5, then up by
		// 10 and stops at 35.
		float[] plus = { 25, 20, 15, 10, 5, 4, 3, 2, 2 };
		foreach (float angle in plus)
		{
			gun.zoomPlus();
			Assert.Equal(angle, gun.zoomAngle);
		}
		gun.zoomAngle = 4;
		float[] mins = { 5, 15, 25, 35, 35 };
		foreach (float angle in mins)
		{
			gun.zoomMins();
			Assert.Equal(angle, gun.zoomAngle);
		}
	}

	[Fact]
	public void TheOutsideViewUsesTheOtherCameraAndShoots()
	{
		play(fromMenu(menu => { menu.modeOut(); menu.selLev7(); }));
		Assert.True(gun.OutCam.activeSelf);
		Assert.False(gun.InCam.activeSelf);
		Assert.Same(gun.OutCam.GetComponent<Camera>(), gun.wayPointS.Camera);
		Assert.Equal("Mobile/Unlit (Supports Lightmap)", gun.LodSkin.material.shader.name);
		Assert.Equal("200/0", gun.ammo_Label.text);
		gun.fireButEasy.Press();
		// The outside camera fires about half as often, 15–16 rounds in 3 s.
		Assert.InRange(shots(3f), 15, 16);
		Assert.StartsWith("18", gun.ammo_Label.text);
		Assert.True(levelControlSC.enKillSolderNum > 0);
	}

	[Fact]
	public void AZombieShotDeadPlaysNoMoreHits()
	{
		play();
		addHealthAndScoreSC zombie = Scenes.buildZombie();
		zombie.transform.position = new Vector3(0f, 0f, 20f);
		Engine.Frame();
		gun.fireButEasy.Press();
		// Holding fire for 1.4 s kills the zombie, and the kill is counted once.
		Assert.InRange(shots(1.4f), 7, 8);
		Assert.Equal(1, levelControlSC.enKillSolderNum);
		Assert.Equal("dead", zombie.GetComponent<Animator>().state);
	}

	[Fact]
	public void AHeadShotKillsAHumanAtOnceAndScores()
	{
		play();
		addHealthAndScoreSC enemy = human(new Vector3(0f, 0f, 20f));
		Engine.Frame();
		// Moving the tagged head in front of the body makes the first round a head shot, a kill at
		// once worth about 5000 points.
		GameObject.FindGameObjectWithTag("head").transform.position = new Vector3(0f, 0f, 19f);
		gun.fireButEasy.Press();
		shots(0.02f);
		gun.fireButEasy.Release();
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("death_from_front_headshot"));
		Assert.InRange(enemy.currHealth, 100f, 101f);
		Assert.Equal(1, levelControlSC.enKillSolderNum);
		Assert.InRange(int.Parse(enemy.totalScore.text), 4500, 5499);
		// The body is removed between 2.4 and 2.6 s after death.
		Engine.Run(2.4f);
		Assert.Contains(enemy, Object.FindObjectsOfType<addHealthAndScoreSC>());
		Engine.Run(0.2f);
		Assert.DoesNotContain(enemy, Object.FindObjectsOfType<addHealthAndScoreSC>());
	}
}
