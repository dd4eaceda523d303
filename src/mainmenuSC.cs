/*
 * Menu button: hovering tints it with color1 and plays the click, leaving restores color2,
 * releasing loads MainMenu.
 */
using UnityEngine;

public class mainmenuSC : MonoBehaviour {
	
	public AudioClip clickSound;
	
	public Color color1, color2;
	
	void OnMouseEnter()
	{
		GetComponent<Renderer>().material.color = color1;
		GetComponent<AudioSource>().PlayOneShot(clickSound);
	}
	
	void OnMouseExit()
	{
		GetComponent<Renderer>().material.color = color2;
	}
	
	void OnMouseUp()
	{
		Time.timeScale=1.0f;
		Application.LoadLevel("MainMenu");
	}
}
