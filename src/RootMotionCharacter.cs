/*
 * Drives a character from root motion, either as the joystick-steered player or as an enemy that
 * patrols waypoints, chases a leader or turns toward the player. Start sets the RootMotionComputer
 * to compute motion without applying it, sets up the animation layers and finds scene objects by
 * tag. Each frame, Update sets targetMovementWeight and throttle and blends the walk and run
 * clips. LateUpdate then turns the computed root-motion delta into a CharacterController velocity,
 * reversed when throttle is negative. The jetpack methods share thrust, xThrust and fuel, and
 * boost must run before stearMe so that xThrust holds the tilt baseline.
 */
using System.Collections;

using UnityEngine;

[AddComponentMenu("Mixamo/Demo/Root Motion Character")]
public partial class RootMotionCharacter : MonoBehaviour
{
		public RootMotionComputer computer;
		public CharacterController character;
		public MovementMode mode = MovementMode.Walk;
		public float turningSpeed = 90;
		public bool moveNow = true;
		public float activeTrackTime = 5;
		public float TrackTime = 5;
		public PlayerMode playerMode = PlayerMode.Player;
		public EnemyMode enemyMode = EnemyMode.enemy_Idle;
		public EasyJoystick myJoystick;
		public bullethol bulletHole;
			public GameObject	MPlayer;
		public GameObject myChar;
		public float speed = 5;
			public float thrust = 0;
		public float tempThrust = 0;
		private float xThrust = 0;
		public GameObject smoke;
		public bool pack = false;
		public float fuel;
		public float fuelBurnRate;
		public UISlider fuelBar;
		public UILabel fuelState;
		public UISprite fuelSprite;
		public bool joyUp;
		public float zombiHealthDown = -0.7f;
		public float temp;

		public float targetMovementWeight = 0;
		public float throttle = 0;
		public Transform[] way_point;
			public int wayNum = 0;
			public float enemyVel = 0;
			Vector3 _direction;
			Quaternion _lookRotation;
			public bool test = false;
			public Transform	plyerM;
	public tesits1 testis1Script;
		/// <summary>
		/// Each call lifts the object by thrust and, while thrust is non-negative, lowers it by a
		/// hundredth of tempThrust. With tempThrust 5 that is 0.05 per call, and the last step can
		/// leave thrust slightly below zero (0.03 becomes -0.02). The bar shows fuel/100, and fuel
		/// drops by fuelBurnRate while above zero.
		/// </summary>
		public void boostOn ()
		{
				pack = true;
				transform.Translate (0, thrust, 0);
		
				if (thrust >= 0) {
						thrust = thrust - tempThrust / 100;
				}
				fuelBar.value = fuel / 100;
				fuelState.text = "" + (int)fuel + "%";
				if (fuel > 0) {
						fuel -= fuelBurnRate;
				}
				smoke.SetActive (true);
		}
	public GameObject leader;
	public GameObject follower;
	public float distance = 0;
	public float height;
	public Vector3 lead;
	public Vector3 foll;
	public float tea;
	public float tea2;
	public bool relo;
			public AudioClip reloadSound1;
	/// <summary>
	/// Clearing pack stops Update from calling stearMe; zeroing thrust also stops boostOn from
	/// lifting.
	/// </summary>
	public void boostOff ()
		{
			
		pack = false;
			smoke.SetActive (false);
				fuelSprite.alpha = 0f;
			thrust = 0;
		
		}

		/// <summary>
		/// Stores the current accelerometer y as the baseline that stearMe steers against, and
		/// restores thrust to its full value.
		/// </summary>
		public void boost ()
		{
				fuelSprite.alpha = 1f;
				xThrust = Input.acceleration.y;
				thrust = tempThrust;
		}

		/// <summary>
		/// Moves along local z by -10 × thrust × (baseline − current tilt), applied per call and
		/// not scaled by frame time. With thrust 0.5 and tilt 0.1 above the baseline, that is a
		/// move of +0.5.
		/// </summary>
		public void stearMe ()
		{
				transform.Translate (0, 0, (-10 * thrust) * (xThrust - Input.acceleration.y));
		}

		void Start ()
		{
				if (computer == null) {
						computer = GetComponent (typeof(RootMotionComputer)) as RootMotionComputer;
				}
		
				if (character == null) {
						character = GetComponent (typeof(CharacterController)) as CharacterController;
				}
		
				// LateUpdate applies the motion through the CharacterController, so the computer
				// must not move the transform itself.
				computer.applyMotion = false;
				computer.isManagedExternally = true;
				computer.computationMode = RootMotionComputationMode.ZTranslation;
				computer.Initialize ();
		
				// Idle sits on layer 0, locomotion on 1, reloading on 2 and deaths on 3, so a
				// higher layer overrides the lower ones while it has weight.
				GetComponent<Animation> ()["idle_aiming"].layer = 0;
				GetComponent<Animation> ()["idle_aiming"].wrapMode = WrapMode.Loop;
	
				GetComponent<Animation> ()["walk_forward"].layer = 1;
				GetComponent<Animation> ()["walk_forward"].wrapMode = WrapMode.Loop;
		
				GetComponent<Animation> ()["run_forward"].layer = 1;
				GetComponent<Animation> ()["run_forward"].wrapMode = WrapMode.Loop;
			GetComponent<Animation> ()["reloading"].layer = 2;
			GetComponent<Animation> ()["reloading"].wrapMode = WrapMode.Once;
			GetComponent<Animation> ()["death_from_front_headshot"].layer = 3;
			GetComponent<Animation> ()["death_from_front_headshot"].wrapMode = WrapMode.Once;
			GetComponent<Animation> ()["death_from_the_front"].layer = 3;
			GetComponent<Animation> ()["death_from_the_front"].wrapMode = WrapMode.Once;
		
				GetComponent<Animation> ().Play ("idle_aiming");
				// Starting on the last index means the first waypoint arrival wraps wayNum to 0.
				wayNum = way_point.Length - 1;
			plyerM = GameObject.FindGameObjectWithTag ("Smelly").transform;
			// Each instance gets a speed up to 2 units above or below the inspector value, and
			// temp keeps that randomized figure.
			speed = speed + UnityEngine.Random.Range (-2f, 2f);
			temp = speed;
			leader = GameObject.FindGameObjectWithTag("Shooter"); 
		}

		/// <summary>
		/// Sets the enemy to Idle, so Update turns it toward plyerM, then after waitDel seconds
		/// returns it to Lerp. Keeping moveNow false during the wait stops lerping from starting a
		/// second coroutine.
		/// </summary>
		IEnumerator  activateTracking (float waitDel)
		{
			bulletHole.fireraterpm = 200;
				moveNow = false;
			enemyMode = EnemyMode.enemy_Idle;
				yield return new WaitForSeconds (waitDel);
			enemyMode = EnemyMode.enemy_Lerp;
				moveNow = true;
		}
	/// <summary>
	/// distance holds the squared distance, so the threshold of 10 is about 3.16 units. Beyond it
	/// the enemy walks forward at speed units per second. Within it the run and walk clips fade
	/// out. In Follow mode, health changes by zombiHealthDown on every frame spent in range; in
	/// Lerp mode the enemy advances to the next waypoint, wrapping to 0.
	/// </summary>
	void lerping(Vector3 lead1, Vector3 foll1)
	{
			distance = Vector3.SqrMagnitude (foll1 - lead1);
		
				if (distance >= 10) {
						targetMovementWeight = 1;
						throttle = 1;
						transform.Translate (speed * Vector3.forward * Time.deltaTime);
			
				} else if (distance < 10) {
				
						GetComponent<Animation> ().Blend ("walk_forward", targetMovementWeight * 0f, 0.5f);
						GetComponent<Animation> ().Blend ("run_forward", targetMovementWeight * 0f, 0.5f);
						if (enemyMode == EnemyMode.enemy_Follow) {
							leader.GetComponent<addHealthAndScoreSC> ().addSubHealth (zombiHealthDown);
				}
						else if (enemyMode == EnemyMode.enemy_Lerp) {
							wayNum++;
								if (wayNum > way_point.Length - 1) {
										wayNum = 0;
								}
								if (moveNow) {
										StartCoroutine (activateTracking (TrackTime));
								}
						}
				}
			// Levelling the target height keeps LookAt to a turn about the vertical axis.
			lead1.y = foll1.y;
			transform.LookAt (lead1);
	}
		void Update ()
		{
			if (pack) {
				stearMe();
			}
				// Both values are reset each frame and stay zero unless a branch below sets them.
				targetMovementWeight = 0;
				throttle = 0;
				// After a stick release, either locomotion clip at zero weight restarts both clips
				// from the beginning.
				if (joyUp) {

						if (GetComponent<Animation> () ["walk_forward"].weight == 0f || GetComponent<Animation> () ["run_forward"].weight == 0f) {
								GetComponent<Animation> () ["walk_forward"].normalizedTime = 0;
								GetComponent<Animation> () ["run_forward"].normalizedTime = 0;
								joyUp = false;
						}		
				}
			if (playerMode == PlayerMode.Player) {
				
					// Horizontal deflection strafes at 10 units per second times the axis value,
					// so x = -0.4 moves 4 units per second to the left.
					if (myJoystick.JoystickAxis.x > 0) {
							targetMovementWeight = -1;
							character.SimpleMove (transform.TransformDirection (Vector3.right * 10) * myJoystick.JoystickAxis.x);
					} 
					if (myJoystick.JoystickAxis.x < 0) {
						targetMovementWeight = -1;
						character.SimpleMove (transform.TransformDirection (Vector3.right * 10) * myJoystick.JoystickAxis.x);
					}
					// Y axis
					if (myJoystick.JoystickAxis.y == 0) {
							targetMovementWeight = 1;
							throttle = 0;
					}
					// Forward stick gives throttle 1, or 3 past half deflection, and backward
					// mirrors this with -1 and -3. The sign later decides whether LateUpdate
					// reverses the root motion.
					if (myJoystick.JoystickAxis.y > 0) {
							targetMovementWeight = 1;
							throttle = 1;
							if (myJoystick.JoystickAxis.y > 0.5f) {
									throttle = 3;
							}
					} else if (myJoystick.JoystickAxis.y < 0) {
							targetMovementWeight = 1;
							throttle = -1;
							if (myJoystick.JoystickAxis.y < -0.5f) {
									throttle = -3;
								Debug.Log("Y Axis: < -0.5f");
							}
					}
			}
			else if (playerMode == PlayerMode.Enemy) 
			{
					// In Follow mode, moveNow stays false, so reaching a waypoint will not start
					// activateTracking until that coroutine resets it.
					if (enemyMode == EnemyMode.enemy_Follow) {
							lerping (leader.transform.position, transform.position);
							moveNow = false;
					} else if (enemyMode == EnemyMode.enemy_Lerp) {
						bulletHole.fireraterpm = 0;
						lerping (way_point [wayNum].position, transform.position);
					
					} else if (enemyMode == EnemyMode.enemy_Idle) {
						_direction = (plyerM.position - transform.position).normalized;
						//create the rotation we need to be in to look at the target
						_lookRotation = Quaternion.LookRotation(_direction);
						// The Slerp factor is frame time × (distance / enemyVel), so the enemy
						// turns faster the farther away the player is. With distance 20, enemyVel
						// 10 and deltaTime 0.02, the factor is 0.04.
						activeTrackTime = Vector3.Distance (transform.position, plyerM.position) / enemyVel;
						transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * activeTrackTime);
							targetMovementWeight = 1;
						throttle = 0;
					}
				bulletHole.cameraObj.transform.LookAt (plyerM);
			}
			if (mode == MovementMode.Walk) {
								
						// Both blends multiply by zero, so a throttle of zero fades walk and run
						// out over 0.5 seconds. Forward throttle sets the run weight.
						if (throttle == 0) {
								GetComponent<Animation> ().Blend ("walk_forward", targetMovementWeight*(throttle*0), 0.5f);
								GetComponent<Animation> ().Blend ("run_forward", targetMovementWeight*throttle*0, 0.5f);
						} else if (throttle > 0) {
								// A player's run weight follows joystick deflection, not the
								// throttle magnitude; an enemy has no stick and runs at its throttle.
								GetComponent<Animation> ().Blend ("run_forward", playerMode == PlayerMode.Enemy ? throttle : myJoystick.JoystickAxis.y, 0.5f);
				
				}
				// Backward movement reuses the run clip, weighted by the negated stick value (y =
				// -0.7 gives 0.7), while LateUpdate flips the direction of travel.
				if(throttle < 0){
					GetComponent<Animation> ().Blend ("run_forward", -myJoystick.JoystickAxis.y, 0.5f);
				}
			} else {
					if (joyUp && GetComponent<Animation> ()["run_forward"].weight == 0) {
							GetComponent<Animation> () ["run_forward"].normalizedTime = 0;
					}

					// Outside Walk mode, the run clip plays at a fixed weight of 0.25 once
					// throttle exceeds 0.5.
					if (throttle > 0.5f) {
							GetComponent<Animation> ().Blend ("run_forward", 0.25f, 0.2f);
					} else if (throttle == 0) {
							GetComponent<Animation> ().Blend ("run_forward", targetMovementWeight*0, 0.2f);
							GetComponent<Animation> ().Blend ("walk_forward", targetMovementWeight*0, 0.5f);
					}
			}
		
				// Keeps walk and run at matching normalized times, so that blending between them
				// does not break the stride.
				GetComponent<Animation> ().SyncLayer (1);
				joyUp = false;
		
		}
		void LateUpdate ()
		{
				// Runs after animation has been sampled, so the delta reflects this frame's pose.
				computer.ComputeRootMotion ();
			relo = GetComponent<Animation> ().IsPlaying ("reloading");
				// Paused at timeScale 0: no frame time to turn the motion into a velocity.
				if (Time.deltaTime == 0) {
						return;
				}
				// Apply motion deltas to character controller.
				if (throttle >= 0) {
						// SimpleMove takes a velocity, so the per-frame delta is divided by frame
						// time: 0.05 units over 0.02 s becomes 2.5 units per second.
						character.SimpleMove (transform.TransformDirection (computer.deltaPosition) / Time.deltaTime);
				} else if (throttle < 0) {
						character.SimpleMove (-transform.TransformDirection (computer.deltaPosition) / Time.deltaTime);
				}
		}
	public void reloadAnim()
	{
		
		// The scope is toggled off before the reload plays.
		if (testis1Script.Scope.enabled) {
			testis1Script.scopeButton ();
		}
				GetComponent<AudioSource> ().PlayOneShot (reloadSound1);
		GetComponent<Animation> ().Blend ("reloading", 1f, 1f);
	
	}
	public void headShotDead()
	{
		
		// Fades in the layer-3 death clip and stops idle and locomotion, so only the death
		// animation drives the pose; bodyShotDead does the same with the other death clip.
		GetComponent<Animation> ().Blend ("death_from_front_headshot", 1f, 1f);
		GetComponent<Animation> ().Stop("walk_forward");
		GetComponent<Animation> ().Stop("idle_aiming");
		GetComponent<Animation> ().Stop("run_forward");
		
	}
	public void bodyShotDead()
	{
		
		GetComponent<Animation> ().Blend ("death_from_the_front", 1f, 1f);
		GetComponent<Animation> ().Stop("walk_forward");
			GetComponent<Animation> ().Stop("idle_aiming");
		GetComponent<Animation> ().Stop("run_forward");
		
	}
}
