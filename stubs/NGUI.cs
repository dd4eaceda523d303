// Stand-in for NGUI, the UI plug-in: the labels, sprites, sliders, toggles and tweens that the
// menus and the HUD use. Buttons are the host calling the public method a button names.
using UnityEngine;

/// <summary>
/// A text widget.
/// </summary>
public class UILabel : MonoBehaviour
{
	public string text = "";
	public float alpha = 1f;
}

/// <summary>
/// An image widget.
/// </summary>
public class UISprite : MonoBehaviour
{
	public float alpha = 1f;
}

/// <summary>
/// A slider, its value from 0 to 1.
/// </summary>
public class UISlider : MonoBehaviour
{
	public float value;
}

/// <summary>
/// A check box.
/// </summary>
public class UIToggle : MonoBehaviour
{
	public bool value;
}

/// <summary>
/// A tween: while enabled it plays its 1 s from tweenFactor 0 to 1, then disables itself.
/// </summary>
public class UITweener : MonoBehaviour
{
	public float tweenFactor;

	public void ResetToBeginning()
	{
		tweenFactor = 0f;
	}

	void Update()
	{
		tweenFactor += Time.deltaTime;
		if (tweenFactor >= 1f)
		{
			tweenFactor = 1f;
			enabled = false;
		}
	}
}

/// <summary>
/// Tweens a widget's position.
/// </summary>
public class TweenPosition : UITweener
{
}

/// <summary>
/// Tweens a widget's alpha.
/// </summary>
public class TweenAlpha : UITweener
{
}

/// <summary>
/// Tweens a widget's scale.
/// </summary>
public class TweenScale : UITweener
{
}
