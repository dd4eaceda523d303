using UnityEngine;

/// <summary>
/// Sits on the 3D gun: looking through the scope hides the gun model, leaving it shows the model.
/// </summary>
public class effectsSC : MonoBehaviour {

	public void inScope()
	{
		gameObject.SetActive(false);
	}

	public void outScope()
	{
		gameObject.SetActive(true);
	}
}
