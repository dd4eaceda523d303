/*
 * Works as a hover button: entering sets color1 and plays clickSound, leaving sets color2, and
 * releasing the mouse opens a store page.
 */
using UnityEngine;

public class rateUsSC : MonoBehaviour 
{

	public Color color1;
	public Color color2;

	public AudioClip clickSound;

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
		Application.OpenURL("market://details?id=com.example.shootergame");
	}
}
