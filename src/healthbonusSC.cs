/*
 * When an object tagged Shooter enters this trigger, stores a random sixPack of 1 to 6, sets the
 * shooter's ammo to 50 to 199, then destroys this pickup.
 */
using UnityEngine;

public class healthbonusSC : MonoBehaviour {

	void OnTriggerEnter(Collider other) 
	{
		Debug.Log("Bonus "+other.tag);
		if (other.CompareTag("Shooter")) 
			{
				Debug.Log("Bonus:"+other);
				PlayerPrefs.SetInt("sixPack",Random.Range(1,7));
				other.gameObject.GetComponentInChildren<tesits1>().myChange=1;
				other.gameObject.GetComponentInChildren<tesits1>().rif1_M_ammo=Random.Range(50,200);
				Destroy(this.gameObject);
			}
		
	}
	// Use this for initialization
	void Awake () {
	}

}
