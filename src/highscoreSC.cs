/*
 * Shows the saved HighScore on every GUI pass, which reads zero until a value is stored.
 */
using UnityEngine;

public class highscoreSC : MonoBehaviour {
	public TextMesh dispalyScore;
	void OnGUI () {
		dispalyScore.text = "HighScore:" + 
			PlayerPrefs.GetInt ("HighScore");
	}
	
	
}
