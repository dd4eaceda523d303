/*
 * Resume button: hover swaps its colour between color1 and color2, and release plays the click
 * and, if the Pause object's puaseButtonSC is paused, clears that flag and restores timeScale to
 * 1.
 */
using UnityEngine;

public class resumeSC : MonoBehaviour {

	public AudioClip clickSound;

	public bool paused=false;
	
	    private puaseButtonSC buttonPause;
		
	
	public Color color1, color2;
	
	
	
	void Awake()
	{
		buttonPause = GameObject.FindGameObjectWithTag("Pause").GetComponent<puaseButtonSC>();
	}
	
	
	
	
	void OnMouseEnter()
	{
		GetComponent<Renderer>().material.color = color1;
	}

	void OnMouseExit()
	{
		GetComponent<Renderer>().material.color = color2;
	}
	
	void OnMouseUp()
	{
		GetComponent<AudioSource>().PlayOneShot(clickSound);
		
		if(buttonPause.paused)
		{
			buttonPause.paused=false;
			Time.timeScale=1.0f;
		}
	}
}
