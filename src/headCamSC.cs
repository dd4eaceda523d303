using UnityEngine;

public class headCamSC : MonoBehaviour
{



	public Transform camTransform;



	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Zeroes roll each frame, keeping pitch and yaw, so the view stays level.
		camTransform.rotation = Quaternion.Euler (new Vector3 (camTransform.eulerAngles.x, camTransform.eulerAngles.y, 0f));

	}



}
