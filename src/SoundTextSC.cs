/*
 * Menu item that switches all game audio on and off. Hovering tints it and plays clickSound, and
 * each click flips paused, sets AudioListener.pause to match and shows Sound:On or Sound:Off.
 */
using UnityEngine;

public class SoundTextSC : MonoBehaviour {
	public AudioClip clickSound;
	public bool paused;
	public TextMesh write;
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
		GetComponent<AudioSource>().PlayOneShot(clickSound);
		// paused is this item's own copy of the state and is never read back from
		// AudioListener.pause.
		if (!paused) {
			paused = true;
			AudioListener.pause = true;
			write.text = "Sound:Off";
		} else if (paused) {
			paused = false;
			AudioListener.pause = false;
			write.text = "Sound:On";
		}
	}
}
