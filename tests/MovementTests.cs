/*
 * Drives the player, enemy walkers, keyboard character, view, spawners and pickups through
 * simulated frames and checks positions, animation weights, labels and spawned-object counts
 * against fixed inputs. Most tests use the level-5 scene built in the constructor, where the
 * object tagged "Shooter" carries the root-motion character under test. The moved helper measures
 * the character's displacement across a run of frames, and framesUntil bounds how long an enemy or
 * health condition takes to appear. Each test sets its inputs, advances the engine, then asserts,
 * so assertions see state from the frames already run.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MovementTests : GameTest
{
	readonly levelControlSC control;
	readonly RootMotionCharacter body;

	public MovementTests()
	{
		// Level 5 is built before the shooter lookup, since the tagged object only exists once the
		// scene is in place.
		control = Scenes.buildLevel(5);
		body = GameObject.FindGameObjectWithTag("Shooter").GetComponent<RootMotionCharacter>();
	}

	/// <summary>
	/// Returns the displacement over the given simulated time: the start position is sampled before
	/// Engine.Run and subtracted afterwards.
	/// </summary>
	Vector3 moved(float seconds)
	{
		Vector3 from = body.transform.position;
		Engine.Run(seconds);
		return body.transform.position - from;
	}

	[Fact]
	public void J15_Movement()
	{
		body.playerMode = RootMotionCharacter.PlayerMode.Player;
		// One frame lets the change of player mode take effect before any joystick input is read.
		Engine.Frame();
		body.myJoystick.Touch(new Vector2(0.5f, 0f));
		// A half-right stick held for one second gives 5 units along x.
		Assert.Equal(5f, moved(1f).x, 2);
		body.myJoystick.Touch(new Vector2(0f, 0.8f));
		Engine.Frame();
		// A 0.8 forward stick gives throttle 3 and a run_forward weight equal to the stick value.
		Assert.Equal(3f, body.throttle);
		Assert.Equal(0.8f, body.GetComponent<Animation>()["run_forward"].weight);
		// A 0.05 root-bone offset is moved into the body within one 0.02 s step, and the bone is
		// reset to zero so it is not applied again.
		body.computer.rootBone.localPosition = new Vector3(0f, 0f, 0.05f);
		Assert.Equal(0.05f, moved(0.02f).z, 4);
		Assert.Equal(0f, body.computer.rootBone.localPosition.z, 4);
		body.myJoystick.Touch(new Vector2(0f, -0.8f));
		Engine.Frame();
		// A backward stick flips the throttle's sign, so the same bone offset moves the body by
		// -0.05.
		Assert.Equal(-3f, body.throttle);
		body.computer.rootBone.localPosition = new Vector3(0f, 0f, 0.05f);
		Assert.Equal(-0.05f, moved(0.02f).z, 4);
	}

	[Fact]
	public void AnEnemyPatrolsItsWaypointsAndStandsTrackingOnArrival()
	{
		// The walker starts at z = 0 between waypoint A at z = -30 and B at z = 30, both on the
		// line x = 20.
		RootMotionCharacter walker = human(new Vector3(20f, 0f, 0f)).rootMoAnim;
		walker.enemyMode = EnemyMode.enemy_Lerp;
		walker.TrackTime = 1f;
		walker.way_point = new[] { new GameObject("A").transform, new GameObject("B").transform };
		walker.way_point[0].position = new Vector3(20f, 0f, -30f);
		walker.way_point[1].position = new Vector3(20f, 0f, 30f);
		// The joystick is cleared so that only the enemy logic steers this walker.
		walker.myJoystick = null;
		Engine.Run(1f);
		Assert.Equal(1f, walker.GetComponent<Animation>()["run_forward"].weight);
		Assert.Equal(0f, walker.bulletHole.fireraterpm);
		// After one second the walker is running toward B, with z between 2.5 and 7.5 and its fire
		// rate at 0.
		Assert.InRange(walker.transform.position.z, 2.5f, 7.5f);
		// Arrival must switch it to idle before the 1500-frame cap. It stops within 3.2 of B,
		// wraps wayNum back to 0 and raises its fire rate to 200.
		Assert.InRange(framesUntil(() => walker.enemyMode == EnemyMode.enemy_Idle, 1500), 1, 1499);
		Assert.InRange(Vector3.Distance(walker.transform.position, walker.way_point[1].position), 0f, 3.2f);
		Assert.Equal(0, walker.wayNum);
		Assert.Equal(200f, walker.bulletHole.fireraterpm);
		Engine.Frame();
		Vector3 toSmelly = (GameObject.FindGameObjectWithTag("Smelly").transform.position - walker.transform.position).normalized;
		// On the next frame it faces the object tagged "Smelly", so the dot product of its forward
		// vector with that direction is 1.
		Assert.Equal(1f, Vector3.Dot(toSmelly, walker.transform.TransformDirection(Vector3.forward)), 3);
		// After TrackTime (1 s) it resumes patrolling and heads back toward A, so z falls.
		Engine.Run(1f);
		Assert.Equal(EnemyMode.enemy_Lerp, walker.enemyMode);
		Assert.True(walker.moveNow);
		float z = walker.transform.position.z;
		Engine.Run(0.5f);
		Assert.True(walker.transform.position.z < z);
	}

	[Fact]
	public void AFollowingEnemyDrainsTheShooterOnceNearUntilTheGameEnds()
	{
		addHealthAndScoreSC me = player();
		RootMotionCharacter walker = human(new Vector3(0f, 0f, 12f)).rootMoAnim;
		walker.enemyMode = EnemyMode.enemy_Follow;
		// Half a second in, the walker is still too far away, so health is unchanged.
		Engine.Run(0.5f);
		Assert.Equal("100", me.healthState.text);
		// Health first drops to 98 once the walker is within 3.2 of the shooter at the origin.
		Assert.InRange(framesUntil(() => me.healthState.text == "98"), 1, 499);
		Assert.InRange(walker.transform.position.z, 0f, 3.2f);
		// A large negative zombiHealthDown makes health run out within two 0.02 s frames, which
		// activates the game-over UI.
		walker.zombiHealthDown = -300f;
		Engine.Run(0.04f);
		Assert.True(control.gameOverUI.activeSelf);
	}

	[Fact]
	public void JetpackSteeringReloadAndDeaths()
	{
		// With thrust 0.5, fuel 80 and a burn rate of 1, boostOn lifts the body to y = 0.5, sets
		// thrust to 0.495 and burns fuel down to 79.
		body.tempThrust = 0.5f;
		body.fuel = 80f;
		body.fuelBurnRate = 1f;
		Engine.Frame();
		body.boost();
		Assert.Equal(1f, body.fuelSprite.alpha);
		body.boostOn();
		Assert.Equal(0.5f, body.transform.position.y);
		Assert.Equal(0.495f, body.thrust);
		// The label and bar show 80% because they are written before that call's burn.
		Assert.Equal("80%", body.fuelState.text);
		Assert.Equal(0.8f, body.fuelBar.value);
		Assert.Equal(79f, body.fuel);
		Assert.True(body.smoke.activeSelf);
		// A tilt of -0.1 on the accelerometer's y axis steers the boost so that one 0.02 s frame
		// moves the body -0.495 along z.
		Input.acceleration = new Vector3(0f, -0.1f, 0f);
		Assert.Equal(-0.495f, moved(0.02f).z, 3);
		// Turning the boost off hides the smoke and zeroes thrust, so the next frame does not move
		// the body.
		body.boostOff();
		Assert.False(body.smoke.activeSelf);
		Assert.Equal(0f, body.thrust);
		Assert.Equal(0f, moved(0.02f).z);

		// Reloading while scoped disables the scope. Each death clip then replaces whatever walk
		// or idle clip was playing.
		body.testis1Script.scopeButton();
		body.reloadAnim();
		Assert.False(body.testis1Script.Scope.enabled);
		Animation clips = body.GetComponent<Animation>();
		Assert.True(clips.IsPlaying("reloading"));
		clips.Play("walk_forward");
		body.headShotDead();
		Assert.True(clips.IsPlaying("death_from_front_headshot"));
		Assert.False(clips.IsPlaying("walk_forward") || clips.IsPlaying("idle_aiming"));
		clips.Play("idle_aiming");
		body.bodyShotDead();
		Assert.True(clips.IsPlaying("death_from_the_front"));
		Assert.False(clips.IsPlaying("idle_aiming"));
	}

	[Fact]
	public void KeyboardCharacterTurnsWalksRunsAndZombieWalks()
	{
		// The bare character needs a rootBone on its RootMotionComputer before its first frame
		// runs.
		GameObject go = make("Walker", typeof(Animation), typeof(CharacterController), typeof(RootMotionComputer), typeof(RootMotionCharacter1));
		RootMotionCharacter1 walker = go.GetComponent<RootMotionCharacter1>();
		walker.GetComponent<RootMotionComputer>().rootBone = new GameObject("Hips").transform;
		Animation clips = go.GetComponent<Animation>();
		Input.Hold(KeyCode.D);
		// Holding D for one second turns it to 90°; A for half a second turns it back to 45°, so
		// the turn rate is 90° per second.
		Engine.Run(1f);
		Assert.Equal(90f, go.transform.eulerAngles.y, 1);
		Input.Release(KeyCode.D);
		Input.Hold(KeyCode.A);
		Input.Hold(KeyCode.W);
		Engine.Run(0.5f);
		Assert.Equal(45f, go.transform.eulerAngles.y, 1);
		Assert.Equal(1f, clips["walk"].weight);
		Assert.Equal(0f, clips["run"].weight);
		// Shift swaps the walk weight for the run weight in a single frame.
		Input.Hold(KeyCode.LeftShift);
		Engine.Frame();
		Assert.Equal(0f, clips["walk"].weight);
		Assert.Equal(1f, clips["run"].weight);
		walker.mode = MovementMode1.ZombieWalk;
		Engine.Frame();
		Assert.Equal(1f, clips["zombiewalk"].weight);
		// A frame with timeScale 0 must not write "assign attempt" to the captured output.
		Time.timeScale = 0f;
		Engine.Frame();
		Assert.DoesNotContain("assign attempt", printed.ToString());
	}

	[Fact]
	public void SwipesTurnTheViewAndRecoilTiltsItUp()
	{
		MoveAroundSC view = body.GetComponent<MoveAroundSC>();
		Engine.Frame();
		// A vertical swipe of 10 pixels pitches the view by 3.6°, which reads back as 356.4°.
		EasyTouch.Swipe(new Gesture { deltaPosition = new Vector2(0f, 10f) });
		Assert.Equal(360f - 3.6f, view.transform.eulerAngles.x, 2);
		body.myJoystick.Touch(new Vector2(0f, 1f));
		// With the stick held forward, a horizontal swipe of 10 pixels at x = 640 yaws by 2.4° and
		// sets te2 to 0.5.
		EasyTouch.Swipe(new Gesture { deltaPosition = new Vector2(10f, 0f), position = new Vector2(640f, 0f) });
		Assert.Equal(2.4f, view.transform.eulerAngles.y, 2);
		Assert.Equal(0.5f, view.te2);
		body.myJoystick.Release();
		view.transform.rotation = Quaternion.identity;
		// From an identity rotation, a recoil of 10 tilts the view up by 0.1°.
		view.recoilRifel(10f);
		Assert.Equal(360f - 0.1f, view.transform.eulerAngles.x, 2);
	}

	[Fact]
	public void LookersFaceTheShooterAndTheHeadCameraStaysLevel()
	{
		killbar kills = make("KillBar", typeof(killbar)).GetComponent<killbar>();
		// The kill bar and the enemy adder are filled in the scene so that the looker and the head
		// camera run in a full scene.
		Scenes.fill(kills);
		kills.textsize = 10f;
		Scenes.fill(make("AddEnemy", typeof(addenemy)).GetComponent<addenemy>());
		GameObject looker = make("Looker", typeof(movelookPos));
		looker.transform.position = new Vector3(10f, 0f, 0f);
		headCamSC head = make("Head", typeof(headCamSC)).GetComponent<headCamSC>();
		head.camTransform = new GameObject("Cam").transform;
		head.camTransform.rotation = Quaternion.Euler(10f, 20f, 30f);
		Engine.Frame();
		// The looker at x = 10 ends up facing -x.
		Assert.Equal(-1f, looker.transform.TransformDirection(Vector3.forward).x, 3);
		Vector3 angles = head.camTransform.eulerAngles;
		Assert.Equal(10f, angles.x, 2);
		Assert.Equal(20f, angles.y, 2);
		// The head camera keeps its pitch and yaw of 10° and 20° but loses its 30° roll.
		Assert.Equal(0f, angles.z, 2);
	}

	[Fact]
	public void J16_SpawnersAndPickups()
	{
		killbar kills = make("KillBar", typeof(killbar)).GetComponent<killbar>();
		Scenes.fill(kills);
		kills.textsize = 10f;
		addenemy spawner = make("AddEnemy", typeof(addenemy)).GetComponent<addenemy>();
		spawner.transform.position = new Vector3(100f, 1f, 100f);
		// The spawner at (100, 1, 100) with a 5×5×5×5 area places soldiers within 95..105 on x and
		// z.
		spawner.enemyArea = new Rect(5f, 5f, 5f, 5f);
		spawner.enemySoldier = make("Soldier", typeof(Rigidbody));
		// The soldier object is registered as a prefab, so on the first frame the only Rigidbody
		// present is the template.
		Engine.Prefab(spawner.enemySoldier);
		Terrain.activeTerrain.height = 2f;
		Engine.Frame();
		Assert.Single(Object.FindObjectsOfType<Rigidbody>());
		Engine.Run(0.1f);
		Rigidbody[] soldiers = Object.FindObjectsOfType<Rigidbody>();
		Assert.Equal(2, soldiers.Length);
		foreach (Rigidbody soldier in soldiers)
		{
			Assert.InRange(soldier.transform.position.x, 95f, 105f);
			Assert.InRange(soldier.transform.position.z, 95f, 105f);
			// Spawned soldiers sit at y = 3, one unit above the terrain height of 2.
			Assert.Equal(3f, soldier.transform.position.y);
		}
		// A kill count of 4000 makes the spawner add one more soldier within 0.1 s.
		kills.currentkill = 4000;
		Engine.Run(0.1f);
		Assert.Equal(3, Object.FindObjectsOfType<Rigidbody>().Length);
	}

	[Fact]
	public void ASpawnZoneSpawnsWhileTheShooterStays()
	{
		zombiSpaceSC zone = make("Zone", typeof(zombiSpaceSC)).GetComponent<zombiSpaceSC>();
		zone.rEnemyGenerator = new GameObject("Generator");
		zone.rEnemyGenerator.transform.localScale = new Vector3(10f, 1f, 10f);
		zone.enemySoldier = make("Soldier", typeof(Rigidbody));
		zone.sfxObj = make("Effect", typeof(GUIText));
		zone.sfxObj.SetActive(false);
		Engine.Prefab(zone.enemySoldier);
		Engine.Prefab(zone.sfxObj);
		// Spawning runs on a 2-second timer and only while the shooter is inside the trigger.
		zone.timers = 2f;
		Collider shooter = GameObject.FindGameObjectWithTag("Shooter").GetComponent<Collider>();
		Engine.Frame();
		// A collider other than the shooter starts nothing, so no Rigidbody exists even after 3 s.
		zone.gameObject.SendMessage("OnTriggerEnter", make("Other", typeof(Collider)).GetComponent<Collider>());
		Engine.Run(3f);
		Assert.Empty(Object.FindObjectsOfType<Rigidbody>());
		zone.gameObject.SendMessage("OnTriggerEnter", shooter);
		Engine.Run(2.02f);
		// Just past one timer period after the shooter enters, three soldiers and three effect
		// texts exist, and dim has copied the generator's scale.
		Assert.Equal(3, Object.FindObjectsOfType<Rigidbody>().Length);
		Assert.Equal(3, Object.FindObjectsOfType<GUIText>().Length);
		Assert.Equal(new Vector3(10f, 1f, 10f), zone.dim);
		Engine.Run(2.1f);
		int spawned = Object.FindObjectsOfType<Rigidbody>().Length;
		Assert.Equal(4, spawned);
		// After the shooter leaves, one more period is allowed to settle, and then the count must
		// stay the same for 6 s.
		zone.gameObject.SendMessage("OnTriggerExit", shooter);
		Engine.Run(2.1f);
		spawned = Object.FindObjectsOfType<Rigidbody>().Length;
		Engine.Run(6f);
		Assert.Equal(spawned, Object.FindObjectsOfType<Rigidbody>().Length);
	}

	[Fact]
	public void PickupsDetailsCollidersAndWeapons()
	{
		tesits1 gun = Object.FindObjectsOfType<tesits1>()[0];
		GameObject bonus = make("Bonus", typeof(healthbonusSC));
		GameObject shown = new GameObject("High"), hidden = new GameObject("Low");
		hidden.SetActive(false);
		mydetailsSC details = make("Details", typeof(mydetailsSC)).GetComponent<mydetailsSC>();
		details.highDet = new[] { shown };
		details.lowhDet = new[] { hidden };
		Scenes.fill(details);
		mCollider ground = make("Ground", typeof(mCollider)).GetComponent<mCollider>();
		ground.terrain1 = new Mesh();
		GameObject weapon = make("Weapon", typeof(WeoponSC));
		Engine.Frame();
		// On the first frame the high-detail objects are shown and the low-detail ones hidden, the
		// ground's mesh is assigned to its MeshCollider, and the weapon object is deactivated.
		Assert.True(shown.activeSelf);
		Assert.False(hidden.activeSelf);
		Assert.Same(ground.terrain1, ground.GetComponent<MeshCollider>().sharedMesh);
		Assert.False(weapon.activeSelf);

		// A collider other than the shooter leaves the bonus in place.
		bonus.SendMessage("OnTriggerEnter", make("Other", typeof(Collider)).GetComponent<Collider>());
		Engine.Frame();
		Assert.Single(Object.FindObjectsOfType<healthbonusSC>());
		bonus.SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag("Shooter").GetComponent<Collider>());
		// Collection by the shooter picks a sixPack of 1..6, sets the gun's ammo to 50..199 and
		// raises myChange. One frame later the bonus is gone and myChange is back to 0.
		Assert.InRange(PlayerPrefs.GetInt("sixPack"), 1, 6);
		Assert.InRange(gun.rif1_M_ammo, 50, 199);
		Assert.Equal(1, gun.myChange);
		Engine.Frame();
		Assert.Empty(Object.FindObjectsOfType<healthbonusSC>());
		Assert.Equal(0, gun.myChange);
	}
}
