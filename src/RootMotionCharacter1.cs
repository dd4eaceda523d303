/*
 * Drives a keyboard-controlled character from root motion. Start sets the RootMotionComputer to
 * compute without applying and puts idle on layer 0, walk and run on 1, and zombiewalk on 2.
 * Update turns with A and D, moves with W, and picks run while Shift is held, blending walk and
 * run in Walk mode and zombiewalk otherwise. LateUpdate converts the computed delta into a
 * CharacterController velocity.
 */
using UnityEngine;

[AddComponentMenu("Mixamo/Demo/Root Motion Character")]
public class RootMotionCharacter1 : MonoBehaviour
{
	public RootMotionComputer computer;
	public CharacterController character;
	public MovementMode1 mode = MovementMode1.Walk;
	public float turningSpeed = 90;
	
	void Start ()
	{
		if (computer == null) {
			computer = GetComponent (typeof(RootMotionComputer)) as RootMotionComputer;
		}
		
		if (character == null) {
			character = GetComponent (typeof(CharacterController)) as CharacterController;
		}
		
		computer.applyMotion = false;
		computer.isManagedExternally = true;
		computer.computationMode = RootMotionComputationMode.ZTranslation;
		computer.Initialize ();
		
		GetComponent<Animation> () ["idle"].layer = 0;
		GetComponent<Animation> () ["idle"].wrapMode = WrapMode.Loop;
	
		GetComponent<Animation> () ["walk"].layer = 1;
		GetComponent<Animation> () ["walk"].wrapMode = WrapMode.Loop;
		
		GetComponent<Animation> () ["run"].layer = 1;
		GetComponent<Animation> () ["run"].wrapMode = WrapMode.Loop;
		
		GetComponent<Animation> () ["zombiewalk"].layer = 2;
		GetComponent<Animation> () ["zombiewalk"].wrapMode = WrapMode.Loop;
		
		GetComponent<Animation> ().Play ("idle");

	}
	
	void Update ()
	{
		float targetMovementWeight = 0;
		float targetRunWeight = 0;
		if (Input.GetKey (KeyCode.A)) {
			// Turns at turningSpeed degrees per second, so the default of 90 gives a quarter turn
			// each second.
			transform.Rotate (Vector3.down, turningSpeed * Time.deltaTime);
		}
		if (Input.GetKey (KeyCode.D)) {
			transform.Rotate (Vector3.up, turningSpeed * Time.deltaTime);
		}
		
		if (Input.GetKeyDown (KeyCode.W)) {
			// Pressing W restarts both clips when either is silent, so each step begins at the
			// start of the cycle.
			if (GetComponent<Animation> () ["walk"].weight == 0f || GetComponent<Animation> () ["run"].weight == 0f) {
				GetComponent<Animation> () ["walk"].normalizedTime = 0;
				GetComponent<Animation> () ["run"].normalizedTime = 0;
			}
		}
		
		if (Input.GetKey (KeyCode.W)) {
			targetMovementWeight = 1;
		}
		
		if (Input.GetKey (KeyCode.LeftShift) || Input.GetKey (KeyCode.RightShift)) {
			targetRunWeight = 1;
		}
		
		if (mode == MovementMode1.Walk) {
			// targetRunWeight is 1 while Shift is held, which makes the two weights exclusive: W
			// alone gives walk 1, and W with Shift gives run 1.
			GetComponent<Animation> ().Blend ("run", targetMovementWeight * targetRunWeight, 0.5f);
			GetComponent<Animation> ().Blend ("walk", targetMovementWeight * (1 - targetRunWeight), 0.5f);
			GetComponent<Animation> ().SyncLayer (1);
		} else {
			// zombiewalk restarts only on the press and only if it currently has no weight, so a
			// stride already in progress is not cut.
			if (Input.GetKeyDown (KeyCode.W) && GetComponent<Animation> () ["zombiewalk"].weight == 0f) {
				GetComponent<Animation> () ["zombiewalk"].normalizedTime = 0;
			}							
			GetComponent<Animation> ().Blend ("zombiewalk", targetMovementWeight, 0.5f);
		}
		
		
		
	}
	
	void LateUpdate ()
	{
		computer.ComputeRootMotion ();
		// Paused at timeScale 0: no frame time to turn the motion into a velocity.
		if (Time.deltaTime == 0) {
			// The delta is divided by frame time because SimpleMove expects a velocity rather than
			// a displacement.
			return;
		}
		// Apply motion deltas to character controller.
		character.SimpleMove (transform.TransformDirection (computer.deltaPosition) / Time.deltaTime);
		
	}

}
