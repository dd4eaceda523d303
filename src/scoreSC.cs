/*
 * On every GUI pass, shows CurrentScore, copies it into LastScore when positive, and raises
 * HighScore when it is larger.
 */
using UnityEngine;

public class scoreSC : MonoBehaviour {
	public TextMesh dispalyScore;
	void OnGUI () {
		dispalyScore.text="Score:" + 
			PlayerPrefs.GetInt("CurrentScore");
		// A zero score leaves LastScore as it was, so a reset keeps the previous result.
		if(PlayerPrefs.GetInt("CurrentScore")>0){
			PlayerPrefs.SetInt("LastScore",PlayerPrefs.GetInt("CurrentScore"));
		}
		if (PlayerPrefs.GetInt("CurrentScore")>PlayerPrefs.GetInt("HighScore")){
			PlayerPrefs.SetInt("HighScore",PlayerPrefs.GetInt("CurrentScore")); 
		}
	}
}
