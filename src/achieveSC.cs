/*
 * Plays the click clip once on this object's AudioSource when showACHIE runs.
 */
using UnityEngine;

public class achieveSC : MonoBehaviour {

public AudioClip clickSound;
	
	void showACHIE()
	{
		GetComponent<AudioSource>().PlayOneShot(clickSound);
	}
}
