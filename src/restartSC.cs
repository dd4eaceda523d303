/*
 * Acts as a restart button: hovering swaps the material colour and plays a click sound, and
 * releasing restores normal time and reloads ForrestCombactTerrain.
 */
using UnityEngine;



public class restartSC : MonoBehaviour {
	public AudioClip clickSound; 

	public Color color1=new Color();
	public Color color2=new Color();

	void OnMouseEnter(){
		this.GetComponent<Renderer>().material.color = color1;
		this.GetComponent<AudioSource>().PlayOneShot(clickSound);
	}
	
	void OnMouseExit(){
		this.GetComponent<Renderer>().material.color = color2;
	}
	void  OnMouseUp (){
		// The level scripts skip their clock and spawning at 0.5 or below.
		Time.timeScale = 1.0f;
		Application.LoadLevel("ForrestCombactTerrain");
	}
}
