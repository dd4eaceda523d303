/*
 * Turns swipe gestures into look rotation of this object, with joystick touch events switching the
 * turn speed, and applies weapon recoil as a tilt. OnEnable and OnDisable pair the event
 * subscriptions so a disabled object stops reacting.
 */
using UnityEngine;
using CGSS;

public class MoveAroundSC : MonoBehaviour
{
	EasyJoystick joyMove;
	float lastshot = 0.0f;
	float xpos;
	float ypos;

	tesits1 sense;
	public bool activeMOVE = true;
	public float rotateSenseEd = 0.1f;
	public float inacoracyA = 3;
	public float inacoracyB = 3;
	float inacoracyAA = 3;
	float inacoracyBB = 3;

	public float shakeTIME = 3;
	public float fireRate = 0.5f;
	public Vector2 joySpeed;
	/// <summary>
	/// 1 while the joystick is held and 0 after release; On_Swipe uses it to pick the speed factor.
	/// </summary>
	int toIntTouch;
	public float te2;


	void Awake()
	{

	}
	void Start()
	{
		transform.Rotate(0,0,0);

	}
	void OnEnable()
	{
		EasyJoystick.On_JoystickTouchStart += On_JoystickTouchStart;
		EasyJoystick.On_JoystickTouchUp += On_JoystickTouchUp;
		EasyTouch.On_Swipe += On_Swipe;
	}
	void OnDisable()
	{
		EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
		EasyJoystick.On_JoystickTouchUp -= On_JoystickTouchUp;
		EasyTouch.On_Swipe -= On_Swipe;
	}
	void On_JoystickTouchStart(MovingJoystick Move)
	{

		activeMOVE = true;
		toIntTouch = 1;
	}
	void On_JoystickTouchUp(MovingJoystick Move)
	{

		activeMOVE = true;
		toIntTouch = 0;

	}
	void On_Swipe(Gesture gesture)
	{
		// Factor is 3 when field of view is over 45 and the joystick is free, otherwise 2; FOV 60,
		// delta y 10, sense 0.1 and deltaTime 0.02 give 60*10*3*0.1*0.02 = 3.6 degrees. With FOV
		// exactly 45 and the joystick free, no branch matches and nothing turns.
		if (Camera.main.fieldOfView > 45 && toIntTouch == 0)
		{
			// Pitch turns around the local X axis and yaw around world Y, which keeps the view
			// from rolling.
			transform.Rotate(-Camera.main.fieldOfView * (gesture.deltaPosition.y) * 3 * rotateSenseEd * Time.deltaTime, 0, 0);
			transform.Rotate(0, (Camera.main.fieldOfView * gesture.deltaPosition.x) * 3 * rotateSenseEd * Time.deltaTime, 0, Space.World);
		}
		else if (Camera.main.fieldOfView > 45 && toIntTouch == 1)
		{
			transform.Rotate(-Camera.main.fieldOfView * (gesture.deltaPosition.y) * 2 * rotateSenseEd * Time.deltaTime, 0, 0);
			transform.Rotate(0, (Camera.main.fieldOfView * gesture.deltaPosition.x) * 2 * rotateSenseEd * Time.deltaTime, 0, Space.World);

		}
		else if (Camera.main.fieldOfView < 45 || toIntTouch == 1)
		{
			transform.Rotate(-Camera.main.fieldOfView * (gesture.deltaPosition.y) * 2 * rotateSenseEd * Time.deltaTime, 0, 0);
			transform.Rotate(0, (Camera.main.fieldOfView * gesture.deltaPosition.x) * 2 * rotateSenseEd * Time.deltaTime, 0, Space.World);
		}
		te2 = gesture.NormalizedPosition().x;


	}

	void Update()
	{


	}
	/// <summary>
	/// Lerp with t = fireRate returns fireRate*recoil*deltaTime for t within 0 to 1; recoil 50,
	/// deltaTime 0.02 and fireRate 0.5 give a 0.5 degree negative X turn.
	/// </summary>
	public void recoilRifel(float recoil)
	{

		transform.Rotate(-Mathf.Lerp(0f, recoil * Time.deltaTime, fireRate), 0f, 0f);
	}

}
