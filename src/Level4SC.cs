/*
 * Runs level four: sets the skybox, marks GameStatus as notOver and keeps the same up- or
 * down-counting mission timer, opening the game-over menu when a clocked timer reaches zero. Each
 * unpaused frame tops live enemies back up to five, picking both the prefab from zombieFbx and the
 * spawn point at random. Thirty kills, or lastPoint becoming active, start endMission, which
 * stores the Level5 flag and zeroes the clocked timer.
 */
using UnityEngine;
using System.Collections;

public class Level4SC : MonoBehaviour {

	//time
	public float curTime;
	
	public float missionTime;
	public bool clocked=false;
	public UILabel displayTime;
	
	public Material levSkybox;
	
	public GameObject[] zombieFbx;
	public GameObject[] zombiePoint;
	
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
	/// Forces the timeout branch on the next unpaused frame through a negative clocked timer.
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


		Debug.Log("TotE : "+levelControlSC.enSolderNum);
		Debug.Log("TotD : "+levelControlSC.liveEnemy());
		
		
		if(levelControlSC.liveEnemy()<=5&&Time.timeScale>0.5f)
		{
			if(levelControlSC.enKillSolderNum==30)
			{
				StartCoroutine(endMission());
			}
			int live=levelControlSC.liveEnemy();
			
			int point=Random.Range(0,zombiePoint.Length);
			int zombieFbxNum=Random.Range(0,zombieFbx.Length);
			
			// Four live enemies give one spawn; five give none.
			for(int i=0;i<5-live;i++)
			{
				point=Random.Range(0,zombiePoint.Length);
				zombieFbxNum=Random.Range(0,zombieFbx.Length);
				Instantiate(zombieFbx[zombieFbxNum],zombiePoint[point].transform.position,zombiePoint[point].transform.rotation);
			}
		}
		
		// Any exception from reading lastPoint, such as from a destroyed object, is swallowed so
		// the rest of the frame's work still counts.
		try
		{
			if(lastPoint.activeSelf)
			{
				StartCoroutine(endMission());
			}
		}
		catch
		{
			
		}
	}
	
	IEnumerator endMission()
	{
		yield return new WaitForSeconds(1.5f);
		clocked=true;
		curTime=0;
		PlayerPrefs.SetInt("Level5",1);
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
