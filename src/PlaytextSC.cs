/*
 * Gives the same hover tint and sound as the other menu items, and releasing the mouse over it
 * loads the SelectTarrainMenu scene.
 */
using UnityEngine;

public class PlaytextSC : MonoBehaviour {
	public AudioClip clickSound;
	public Color color1;
	public Color color2;

	void OnMouseEnter(){
		GetComponent<Renderer>().material.color = color1;
		GetComponent<AudioSource>().PlayOneShot(clickSound);
	}

	void OnMouseExit(){
		GetComponent<Renderer>().material.color = color2;
	}

	void OnMouseUp(){
		Application.LoadLevel("SelectTarrainMenu");
	}
}
