/*
 * Runs level five with the same mission timer as the earlier levels but no spawning. Each frame,
 * endMission starts once thirty kills are reached with four or fewer enemies alive, or once
 * lastPoint is active; after 1.5 seconds it stores the Level6 flag and zeroes a clocked timer so
 * the next frame opens the game-over menu.
 */
using UnityEngine;
using System.Collections;

public class Level5SC : MonoBehaviour {

	//time
	public float curTime;
	
	public float missionTime;
	public bool clocked=false;
	public UILabel displayTime;
	
	public Material levSkybox;
	
	public GameObject lastPoint;
	
	
	void Start()
	{
		RenderSettings.skybox = levSkybox;
		curTime=0;
		PlayerPrefs.SetString("GameStatus","notOver");
		
		if(clocked)
		{
			this.curTime=this.missionTime;
		}
	}
	
	IEnumerator hostileEnableSeq()
	{
		yield return new WaitForSeconds(0.0f);
	}
	
	/// <summary>
	/// A -99 clocked timer takes the timeout branch on the next unpaused frame.
	/// </summary>
	public void gameOver()
	{
		clocked=true;
		curTime=-99;
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Timer
		
		if(clocked&&Time.timeScale>0.5f)
		{
			this.curTime-=Time.deltaTime;
		}
		else if(Time.timeScale>0.5f)
		{
			this.curTime+=Time.deltaTime;
		}
		displayTime.text=minCon(curTime)+":"+secCon(curTime);
		
		if(clocked&&curTime<=0&&Time.timeScale>0.5f)
		{
			PlayerPrefs.SetInt("unlocledLevel",Mathf.Max(PlayerPrefs.GetInt("unlocledLevel"),3));
			displayTime.text="TIME OUT";
			GetComponent<levelControlSC>().launchGameOverMenu();
			Debug.Log("END MISSION:TIMEOUT");
		}
		else if(!clocked)
		{
		}
		
		if(levelControlSC.liveEnemy()<=4&&Time.timeScale>0.5f&&levelControlSC.enKillSolderNum==30)
		{
			StartCoroutine(endMission());
		}
		
		// Unlike the kill check, this one ignores timeScale, so it also runs while paused.
		if(lastPoint.activeSelf)
		{
			StartCoroutine(endMission());
		}
	
	}
	
	IEnumerator endMission()
	{
		yield return new WaitForSeconds(1.5f);
		clocked=true;
		curTime=0;
		PlayerPrefs.SetInt("Level6",1);
	}

	public int secCon(float temp)
	{
		if(temp>=60)
		{
			while(temp>=60)
			{
				temp-=60;
			}
		}
		return (int)temp;
	}
	
	public int minCon(float temp)
	{
		int t=0;
		if(temp>=60)
		{
			while(temp>=60)
			{
				temp-=60;
				t++;
			}
		}
		return t;
	}
}
