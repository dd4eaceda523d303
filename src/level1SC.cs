/*
 * Drives the first level's clock, counting up, or down from missionTime when clocked, and showing
 * it as minutes:seconds. Two kills schedule endMission, which after 1.5 s makes the clock a
 * countdown at zero. The next frame with Time.timeScale above 0.5 then unlocks level 2 and opens
 * the game over menu through levelControlSC.
 */
using UnityEngine;
using System.Collections;


using Mad.UI;
using Mad.SceneManagement;
using Mad.GameDatas;

public class level1SC : MonoBehaviour {
	public float curTime;
	public float missionTime;
	public bool clocked;
	public UILabel displayTime;
	
	
	public GameObject gameOverMenu;
	public Material levSkybox;
	
	
	
	// Use this for initialization
	void Start ()
	{
		RenderSettings.skybox=levSkybox;
		
		curTime=0f;
		if( clocked)
		{
			curTime =missionTime;
		}
	}
	
	
	
	
	
	void Update ()
	{
		if(clocked && Time.timeScale > 0.5f){
			curTime = curTime - Time.deltaTime;
		}
		else if(Time.timeScale > 0.5f)
		{
			curTime = curTime + Time.deltaTime;
		}
		
		displayTime.text = minCon(curTime) + ":" + secCon(curTime);
		if(Time.timeScale >0.5f){
			if(clocked && curTime <= 0){
				// Max keeps a higher unlocked level from being lowered back to 2.
				PlayerPrefs.SetInt("unlocledLevel",Mathf.Max(PlayerPrefs.GetInt("unlocledLevel"),2));
				displayTime.text = "TIME OUT";
				GetComponent<levelControlSC>().launchGameOverMenu();
				Debug.Log("END MISSION:TIMEOUT");
			}
			else if(clocked)
			{
			}
		}
		// Logs the live enemy count every frame.
		Debug.Log("END MISSION:TIMEOUT" + levelControlSC.liveEnemy());
		// Fires only while exactly two soldiers have been killed and Time.timeScale is above 0.5.
		if(levelControlSC.enKillSolderNum == 2 && Time.timeScale > 0.5f){
			
				
			StartCoroutine(endMission());
			
		}
	}
	
	IEnumerator endMission(){
		yield return new WaitForSeconds(1.5f);
		clocked = true;
		curTime = 0f;
	}
	
	public int secCon(float temp)
	{
		int v = 0;
		// Strips whole minutes, e.g. 75.4 becomes 15.4 and returns 15.
		if(temp>=60){
			while(temp>=60){
				temp = temp- 60;
			}
			v = (int) temp;
		}
		else{
			v = (int) temp;
		}
		return v;
	}
	
	public int minCon(float temp)
	{
		int v = 0;
		// Counts minutes, e.g. 75.4 gives 1.
		if(temp>=60)
		{
			while(temp>=60)
			{
				temp = temp- 60;
				v = v+1;
			}
		}
		else
		{
			v = 0;
		}
		return v;
	}
	
	
}
