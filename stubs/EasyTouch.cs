// Stand-in for EasyTouch, the touch-input plug-in: the on-screen joystick, swipes and buttons.
// The host raises touches, swipes and presses through the calls marked host side.
using System;
using UnityEngine;

/// <summary>
/// The joystick as its events report it.
/// </summary>
public class MovingJoystick
{
}

/// <summary>
/// The on-screen joystick: its axis and the static touch events.
/// </summary>
public class EasyJoystick : MonoBehaviour
{
	public static event Action<MovingJoystick> On_JoystickTouchStart;
	public static event Action<MovingJoystick> On_JoystickTouchUp;
	public Vector2 JoystickAxis;

	static EasyJoystick()
	{
		Engine.resetting += () => { On_JoystickTouchStart = null; On_JoystickTouchUp = null; };
	}

	/// <summary>
	/// Host side: a finger holds the stick at the axis.
	/// </summary>
	public void Touch(Vector2 axis)
	{
		JoystickAxis = axis;
		if (On_JoystickTouchStart != null)
		{
			On_JoystickTouchStart(new MovingJoystick());
		}
	}

	/// <summary>
	/// Host side: the finger lets go and the stick recentres.
	/// </summary>
	public void Release()
	{
		JoystickAxis = Vector2.zero;
		if (On_JoystickTouchUp != null)
		{
			On_JoystickTouchUp(new MovingJoystick());
		}
	}
}

/// <summary>
/// A touch gesture: where the finger is and how far it moved this frame, in pixels.
/// </summary>
public class Gesture
{
	public Vector2 position;
	public Vector2 deltaPosition;

	public Vector2 NormalizedPosition()
	{
		return new Vector2(position.x / Screen.width, position.y / Screen.height);
	}
}

/// <summary>
/// The touch manager's static gesture events.
/// </summary>
public class EasyTouch : MonoBehaviour
{
	public static event Action<Gesture> On_Swipe;

	static EasyTouch()
	{
		Engine.resetting += () => On_Swipe = null;
	}

	/// <summary>
	/// Host side: a finger swipes.
	/// </summary>
	public static void Swipe(Gesture gesture)
	{
		if (On_Swipe != null)
		{
			On_Swipe(gesture);
		}
	}
}

/// <summary>
/// An on-screen button that messages its receiver with its name on press and release.
/// </summary>
public class EasyButton : MonoBehaviour
{
	public GameObject receiverGameObject;

	/// <summary>
	/// Host side: the button goes down.
	/// </summary>
	public void Press()
	{
		receiverGameObject.SendMessage("On_ButtonDown", name);
	}

	/// <summary>
	/// Host side: the button comes up.
	/// </summary>
	public void Release()
	{
		receiverGameObject.SendMessage("On_ButtonUp", name);
	}
}
