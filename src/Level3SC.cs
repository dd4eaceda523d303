/*
 * Runs level three: sets the skybox, marks GameStatus as notOver, and keeps a mission timer like
 * the other level scripts. Each unpaused frame with four or fewer live enemies spawns zombieFbx
 * copies at random zombiePoint transforms to bring the count back to four. Twenty kills start
 * endMission, which stores the Level4 flag; it and gameOver both end play by leaving a clocked
 * timer at or below zero.
 */
using UnityEngine;
using System.Collections;

public class Level3SC : MonoBehaviour {

	//time
	public float curTime;
	
	public float missionTime;
	public bool clocked=false;
	public UILabel displayTime;
	
	public Material levSkybox;
	
	public GameObject zombieFbx;
	public GameObject[] zombiePoint;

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
	/// A curTime of -99 with clocked set makes the next unpaused Update open the game-over menu.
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
		
		
		if(levelControlSC.liveEnemy()<=4&&Time.timeScale>0.5f)
		{
			if(levelControlSC.enKillSolderNum==20)
			{
				StartCoroutine(endMission());
			}
			int live=levelControlSC.liveEnemy();
			
			int point=Random.Range(0,zombiePoint.Length);
			
			// With 1 enemy alive this spawns 3; at exactly 4 it spawns none.
			for(int i=0;i<4-live;i++)
			{
				point=Random.Range(0,zombiePoint.Length);
				Instantiate(zombieFbx,zombiePoint[point].transform.position,zombiePoint[point].transform.rotation);
			}
		}
	}
	
	IEnumerator endMission()
	{
		yield return new WaitForSeconds(1.5f);
		clocked=true;
		curTime=0;
		PlayerPrefs.SetInt("Level4",1);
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
