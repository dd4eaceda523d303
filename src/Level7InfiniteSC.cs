/*
 * Runs an endless zombie level: the clock counts up, or down from missionTime when clocked, and
 * the horde is refilled to eight whenever eight or fewer are alive. The kill label shows only the
 * running count. Reaching challangeZombie kills schedules endMission, which makes the clock a
 * countdown at zero after 1.5 s. That, or a gameOver call, sends the next unpaused frame into the
 * timeout branch, which opens the game over menu through levelControlSC.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


using Mad.UI;
using Mad.SceneManagement;
using Mad.GameDatas;

public class Level7InfiniteSC : MonoBehaviour {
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
		
		if( clocked){
			// A clocked level starts at missionTime and counts down; otherwise it counts up from
			// zero.
			curTime =missionTime;
		}
	}

	IEnumerator hostileEnableSeq(){
		yield return new WaitForSeconds(0f);
	}





	
	
	public void gameOver(){
		clocked = true;
		// Any negative value trips the timeout check on the next frame with Time.timeScale above
		// 0.5.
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
		
		// The time is written before the timeout check, so on a timeout frame the label is
		// overwritten with TIME OUT.
		displayTime.text = minCon(curTime) + ":" + secCon(curTime);
		if(clocked && (curTime <= 0 && (Time.timeScale > 0.5f))){
			// Every timeout, including one forced by gameOver, keeps at least level 1 unlocked.
			PlayerPrefs.SetInt("unlocledLevel",Mathf.Max(PlayerPrefs.GetInt("unlocledLevel"),1));
			displayTime.text = "TIME OUT";
			GetComponent<levelControlSC>().launchGameOverMenu();
			Debug.Log("END MISSION:TIMEOUT");
		}
		else if(clocked){
		}
		
		
		

		
		
		// Only the kill count is shown, with no target beside it.
		displayKillNumber.text = " "+levelControlSC.enKillSolderNum;
		
		

		if(levelControlSC.liveEnemy() <= 8 && Time.timeScale > 0.5f){
			
			int liveEnemyNow = levelControlSC.liveEnemy();
			
			int randomPoint = Random.Range(0,zombiePoint.Length);
			int randomZomb = Random.Range(0,zombieFbx.Length);
			
			// Refills to eight: with 5 alive, 8-5 = 3 spawn, and with exactly 8 alive the loop
			// runs zero times.
			for (int i=0; i<8-liveEnemyNow; i++){
				
				randomPoint = Random.Range(0,zombiePoint.Length);
				randomZomb = Random.Range(0,zombieFbx.Length);
				
				pos = zombiePoint[randomPoint].transform.position;
				// Each spawn point's y is replaced by the active terrain's height at its x and z.
				pos.y = Terrain.activeTerrain.SampleHeight(pos);
				
				Instantiate(zombieFbx[randomZomb],pos, zombiePoint[randomPoint].transform.rotation);
				
			}
			
			
		}
		
		
		
		
		
		// Fires only while the kill count equals challangeZombie exactly.
		if(levelControlSC.enKillSolderNum == challangeZombie){
			
			
			
			StartCoroutine(endMission());
			
		}
		
	
	}
	
	IEnumerator endMission(){
		yield return new WaitForSeconds(1.5f);
		clocked = true;
		curTime = 0f;
	}
	
	/// <summary>
	/// Returns whole seconds past the last full minute, e.g. 61.9 becomes 1.9 and then 1.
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
	/// Counts full minutes by repeated subtraction, e.g. 61.9 gives 1 and 59.9 gives 0.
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
