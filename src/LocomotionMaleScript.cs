using UnityEngine;

/// <summary>
/// A zombie's animation: plays the Animator's hit, dead and standUp states.
/// </summary>
public class LocomotionMaleScript : MonoBehaviour {

	public void hitAnim()
	{
		GetComponent<Animator>().Play("hit");
	}

	public void deadAnim()
	{
		GetComponent<Animator>().Play("dead");
	}

	public void standUp()
	{
		GetComponent<Animator>().Play("standUp");
	}
}
