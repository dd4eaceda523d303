/*
 * Sets the skybox and enables the level object, then each unpaused frame counts curTime up, or
 * down from missionTime when clocked, showing minutes:seconds. A clocked timer at zero opens the
 * game-over menu; nine kills start endMission, which stores the Level3 flag and sends play down
 * that same path.
 */
using UnityEngine;
using System.Collections;

public class Level2SC : MonoBehaviour {

	//time
	public float curTime;
	
	public float missionTime;
	public bool clocked=false;
	public UILabel displayTime;

	public Material levSkybox;

	public GameObject lev2GameOblect;

	void Start()
	{
		RenderSettings.skybox = levSkybox;
		lev2GameOblect.SetActive(true);
		curTime=0;
		if(clocked)
		{
			this.curTime=this.missionTime;
		}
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
			// The stored unlock only rises: a timeout never locks a level again.
			PlayerPrefs.SetInt("unlocledLevel",Mathf.Max(PlayerPrefs.GetInt("unlocledLevel"),3));
			displayTime.text="TIME OUT";
			GetComponent<levelControlSC>().launchGameOverMenu();
			Debug.Log("END MISSION:TIMEOUT");
		}
		else if(!clocked)
		{
		}

		
		if(levelControlSC.enKillSolderNum==9&&Time.timeScale>0.5f)
		{
			StartCoroutine(endMission());
		}
	}

	IEnumerator endMission()
	{
		yield return new WaitForSeconds(1.5f);
		// Clocked with curTime 0, the next Update takes the timeout branch.
		clocked=true;
		curTime=0;
		PlayerPrefs.SetInt("Level3",1);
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

	/// <summary>
	/// Subtracts 60 per loop: 125.7 gives 2 minutes here and 5 seconds from secCon.
	/// </summary>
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
