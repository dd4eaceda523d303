/*
 * Menu button behaviour: hovering tints the object to color1 and plays clickSound, leaving
 * restores color2, and releasing the mouse opens an external store link.
 */
using UnityEngine;

public class forrestselectSC : MonoBehaviour {
	public AudioClip clickSound;
	public Color color1;
	public Color color2;
	void OnMouseEnter() {
		GetComponent<Renderer>().material.color =color1;
		// Needs an AudioSource on this same object; without one GetComponent returns null.
		GetComponent<AudioSource> ().PlayOneShot (clickSound);
	}
	
	
	void OnMouseExit() {
		GetComponent<Renderer>().material.color = color2;
	}
	
	
	void OnMouseUp() {
		
		Application.OpenURL("market://details?id=com.example.combatshooter");
	}
}
