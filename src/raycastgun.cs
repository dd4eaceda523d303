using UnityEngine;

public class raycastgun : MonoBehaviour 
{

	public GUIText textME;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;

		// Does the ray intersect any objects
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		// The drawn ray is 1000 units long, but the hit test reaches only 100.
		Debug.DrawRay(transform.position,forward * 1000,Color.green);
		// When nothing is hit within range, the label keeps its last text.
		if (Physics.Raycast (transform.position, forward, out hit, 100)) {
			if(hit.collider.tag=="enemy"){
				textME.text = "I Shot";
			}else{
				textME.text = "I miss";
			}
			

	}
}

}
