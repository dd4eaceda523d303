/*
 * Counts kills, shows them as Kills:n and stores CurrentScore and any new HighScore in
 * PlayerPrefs.
 */
using UnityEngine;

public class killbar : MonoBehaviour {
	public GUITexture health ;

	public int currentkill;
	public GUIText score;
	
	public float textsize;
	


	public Rect rect ;



	public void changeScore(int deltaScore){
		score.fontSize = Screen.height/ (int) textsize;
		
		if(currentkill<0){
			currentkill = 0;
		}
		currentkill = currentkill + deltaScore;

		if(currentkill > PlayerPrefs.GetInt("HighScore")){
			PlayerPrefs.SetInt("HighScore",currentkill);		
		}
		PlayerPrefs.SetInt("CurrentScore",currentkill);



		
	}

	// Update is called once per frame
	void Update () {

		// A zero delta each frame just rewrites the font size and the stored scores.
		changeScore(0);
		score.text = "Kills:"+currentkill +"";
	}
}
