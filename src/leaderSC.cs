/*
 * On showLEADER, plays the click clip and opens the platform's leaderboard UI through Unity's
 * Social API.
 */
using UnityEngine;

public class leaderSC : MonoBehaviour {

	public AudioClip clickSound;
	
	private string killSheetLeaderboard="YOUR_LEADERBOARD_ID";
	
	void showLEADER()
	{

		if(Application.loadedLevelName=="GameOver")
		{
				if(PlayerPrefs.GetInt("CurrentScore")>=3000)
				{
				}
		}
		GetComponent<AudioSource>().PlayOneShot(clickSound);
		Social.ShowLeaderboardUI();
	}
}
