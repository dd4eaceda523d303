/*
 * Menu button: hovering tints it with color1 and plays clickSound, and leaving restores color2. A
 * click saves "rif2" and loads ForrestCombactTerrain.
 */
using UnityEngine;

public class wepo2 : MonoBehaviour {
public AudioClip clickSound;
 
public Color  color1;

public Color  color2;
	void  OnMouseEnter (){
		GetComponent<Renderer>().material.color = color1;
		GetComponent<AudioSource>().PlayOneShot(clickSound);
	}

	void  OnMouseExit (){
		GetComponent<Renderer>().material.color = color2;
	}
	
	void  OnMouseUp (){
		PlayerPrefs.SetString("SelectWeopon","rif2");
		Application.LoadLevel("ForrestCombactTerrain");
	}
}
