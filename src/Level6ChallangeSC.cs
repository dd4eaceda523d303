/*
 * Runs a kill-count challenge level: a clock counts up, or down from missionTime when clocked, and
 * is shown as minutes:seconds while zombies are topped up at random spawn points. Reaching
 * challangeZombie kills, or a gameOver call, leaves a clocked timer at zero or below. The next
 * unpaused frame then unlocks level 7 and opens the game over menu through levelControlSC. The
 * clock, the timeout check and spawning all wait while Time.timeScale is 0.5 or less.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


using Mad.UI;
using Mad.SceneManagement;
using Mad.GameDatas;

public class Level6ChallangeSC : MonoBehaviour {
	public float curTime;
	public float missionTime;
	public bool clocked;
	public UILabel displayTime;
	public UILabel displayKillNumber;
	public Material levSkybox;
	public tesits1 tes;
	public GameObject[] zombieFbx;
	public GameObject[] zombiePoint;
	public GameObject lastPoint;
	private Vector3 pos;
	public int challangeZombie = 20 ; 
	
	
	
	// Use this for initialization
	void Start() {
		RenderSettings.skybox=levSkybox;
		curTime=0f;
		PlayerPrefs.SetString ("GameStatus", "notOver");
		tes.rif1_M_ammo = 1000;
		
		if( clocked){
			// A clocked level counts down from missionTime; otherwise the clock counts up from
			// zero.
			curTime =missionTime;
		}
	}

	IEnumerator hostileEnableSeq(){
		yield return new WaitForSeconds(0f);
	}





	
	
	public void gameOver(){
		clocked = true;
		// -99 is below zero, so the next Update with Time.timeScale above 0.5 takes the timeout
		// branch and opens the game over menu.
		curTime = -99;
	}
	
	// Update is called once per frame
	void Update() {
		if(clocked && Time.timeScale > 0.5f){
			curTime = curTime - Time.deltaTime;
		}
		else if( (Time.timeScale > 0.5f)){
			curTime = curTime + Time.deltaTime;
		}

		displayTime.text = minCon(curTime) + ":" + secCon(curTime);
		if(clocked && (curTime <= 0 && (Time.timeScale > 0.5f))){
			// Mathf.Max keeps any higher level already unlocked; the stored value only ever rises
			// to 7 here.
			PlayerPrefs.SetInt("unlocledLevel",Mathf.Max(PlayerPrefs.GetInt("unlocledLevel"),7));
			displayTime.text = "TIME OUT";
			GetComponent<levelControlSC>().launchGameOverMenu();
			Debug.Log("END MISSION:TIMEOUT");
		}
		else if(clocked){
		}





		displayKillNumber.text = " "+levelControlSC.enKillSolderNum+"/"+challangeZombie;






		
		

		// Tops the horde up to five: with 3 alive, 5-3 = 2 zombies spawn, and with 5 or 6 alive
		// the loop runs zero times.
		if(levelControlSC.liveEnemy() <= 6 && Time.timeScale > 0.5f){

			int liveEnemyNow = levelControlSC.liveEnemy();

			int randomPoint = Random.Range(0,zombiePoint.Length);
			int randomZomb = Random.Range(0,zombieFbx.Length);
			
			for (int i=0; i<5-liveEnemyNow; i++){
				
				randomPoint = Random.Range(0,zombiePoint.Length);
				randomZomb = Random.Range(0,zombieFbx.Length);
				
				pos = zombiePoint[randomPoint].transform.position;
				// The spawn point's height is replaced by the active terrain's height at its x and
				// z.
				pos.y = Terrain.activeTerrain.SampleHeight(pos);

				Instantiate(zombieFbx[randomZomb],pos, zombiePoint[randomPoint].transform.rotation);
				
			}
			
			
		}
		





		if(levelControlSC.enKillSolderNum == challangeZombie){



			// After 1.5 s endMission makes the clock a countdown at zero, so the timeout branch
			// above then unlocks the level and opens the menu.
			StartCoroutine(endMission());

		}







		
	}
	
	IEnumerator endMission(){
		yield return new WaitForSeconds(1.5f);
		clocked = true;
		curTime = 0f;
	}
	
	/// <summary>
	/// Seconds within the minute: 125.7 loses 60 twice to 5.7 and truncates to 5, so the label
	/// shows 2:5 with no zero padding.
	/// </summary>
	public int secCon(float temp){
		int v = 0;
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
	
	/// <summary>
	/// Whole minutes, counted by subtracting 60 until under 60; 125.7 gives 2.
	/// </summary>
	public int minCon(float temp){
		int v = 0;
		if(temp>=60){
			while(temp>=60){
				temp = temp- 60;
				v = v+1;
			}
		}
		else{
			v = 0;
		}
		return v;
	}
	
	
}
