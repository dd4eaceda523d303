/*
 * Turns this object each frame to face the MoveAroundSC found under the Shooter-tagged object.
 */
using UnityEngine;

public class movelookPos : MonoBehaviour {

	private addenemy  enemyKill;
	private Vector3 origin;
	private MoveAroundSC target; 
	public  Transform targetPos;
	private Transform targetLookat;
	// Use this for initialization


	void Awake () {

			// Both tagged objects must exist when Awake runs, or these lookups throw.
			enemyKill  = GameObject.FindGameObjectWithTag("AddEnemy").GetComponentInChildren<addenemy>();
	 		target      = GameObject.FindGameObjectWithTag("Shooter").GetComponentInChildren<MoveAroundSC>();


	}
	

	// Update is called once per frame
	void Update () {

		targetPos 		= target.transform;
		transform.LookAt(targetPos);
	}
}
