/*
 * Holds a fire rate value and deactivates its GameObject on wake.
 */
using UnityEngine;

public class WeoponSC : MonoBehaviour
{
	public int fire_Rate = 400;

	void Awake ()
	{
		// Runs once on load, so the object starts inactive until reactivated.
		gameObject.SetActive (false);
	}
}
