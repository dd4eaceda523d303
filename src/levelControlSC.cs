/*
 * Holds per-level game state and the in-game menu actions, mostly through PlayerPrefs keys. Start
 * resets the static enemy counters and the time scale, then enables level1 or level2 according to
 * TempLevel. addScore and addMoney update the score, money and high score. launchGameOverMenu adds
 * the current score to the totals and gold, resets it, requests an interstitial and sends
 * analytics, including the ad counters that MenuGPS records. Scene changes first set the time
 * scale back to 1, because pause and game over slow or stop time.
 */
using UnityEngine;
using System.Collections;

public class levelControlSC : MonoBehaviour {
	public level1SC level1;
	public Level2SC level2;
	public Level3SC level3;
	public Level4SC level4;

	private NavMesh nev;
	public int curLevel;
	public int totalLevel;
	public int unlockedLevel;
	public UILabel moneyLable;
	public UILabel displayScore;
	public UILabel displayHighScore;
	private int curMoney;
	private int lastMoney;
	public int highScore;
	public GameObject gameOverUI;
	public GameObject rEnemyGenerator;
	public GameObject enemySoldier;
	public GameObject sfxObj;
	public bool ranEn = true;
	public bool sfx = true;
	public int levelNow = 1;

	/// <summary>
	/// These are static, so every instance shares them and they keep their values across scene
	/// loads until Start sets them to zero.
	/// </summary>
	public static int enSolderNum = 0;
	public static int enKillSolderNum;
	public static int enLiveNum;
	/// <summary>
	/// dim is the size of the spawn box centred on rEnemyGenerator; only x and z are used.
	/// </summary>
	public Vector3 dim;	
	public Vector3 pos;

	public GameObject pauseMenuUI;
    

	public void launchGameOverMenu(){
		// Slows time rather than stopping it, so play continues at a tenth of normal speed behind
		// the menu.
		Time.timeScale = 0.1f;
		gameOverUI.SetActive(true);
		displayScore.text = string.Empty + PlayerPrefs.GetInt("curScore");
		displayHighScore.text = string.Empty + PlayerPrefs.GetInt("highScore");
		// The score was already shown above; it is added to the total here, before curScore is
		// reset below.
		PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") + PlayerPrefs.GetInt("curScore"));
		
		// Gold earned is curScore/100 (integer division) plus 10 to 19, because the int
		// Random.Range excludes its upper bound. For example, curScore 2550 adds 25 plus 10 to 19.
		int tg = PlayerPrefs.GetInt("totalGold") + PlayerPrefs.GetInt("curScore") / 100 + Random.Range(10, 20);
		PlayerPrefs.SetInt("totalGold", tg);
		
	

		PlayerPrefs.SetInt("curScore", 0);
		
		AndroidAdMobController.instance.StartInterstitialAd ();
		AndroidGoogleAnalytics.instance.SendEvent ("ZombieV_1: " + Application.loadedLevelName, "gameEnd",
		                                                         "CurScore: " + PlayerPrefs.GetInt ("totalScore") + " /HScore: " + PlayerPrefs.GetInt ("highScore"));
		AndroidGoogleAnalytics.instance.SendEvent ("ZombieV_1", "Weapon: " + PlayerPrefs.GetInt("sixPack"), 
		                                                         "Weapon: " + PlayerPrefs.GetInt("sixPack"));
		AndroidGoogleAnalytics.instance.SendEvent ("ZombieV_1:Ads_Stat_Open", "Ads_Stat_Open: " + PlayerPrefs.GetInt ("AdOpen"), 
		  "Open", PlayerPrefs.GetInt("AdOpen"),"screen","Over");
		AndroidGoogleAnalytics.instance.SendEvent ("ZombieV_1:Ads_Stat_Click", "Ads_Stat_Click: " + PlayerPrefs.GetInt ("AdClick"),
		  "Click",PlayerPrefs.GetInt("AdClick"),"screen","Over");
		AndroidGoogleAnalytics.instance.SendEvent ("ZombieV_1:Ads_Stat_Close", "Ads_Stat_Close: " + PlayerPrefs.GetInt ("AdClose"), 
		  "Close",PlayerPrefs.GetInt("AdClose"),"screen","Over");
		AndroidGoogleAnalytics.instance.SendEvent ("ZombieV_1:ViewMode", "ModeViwe: " + PlayerPrefs.GetInt ("ModeViwe"), 
		  "In/Out",PlayerPrefs.GetInt("ModeViwe"),"screen","Over");
		
	}
	public void addMoney(int temp){
		// Adds 1.5 times temp, truncated toward zero; for example, temp 5 adds 7.
		PlayerPrefs.SetInt("curmoney", PlayerPrefs.GetInt("curmoney") + (int)(temp * 1.5f));
		moneyLable.text = "$"+ PlayerPrefs.GetInt("curmoney");
	}
	
	public void addScore(){
		displayScore.text = "Score:" + PlayerPrefs.GetInt("curScore");
		// The high score only rises; an equal score leaves it unchanged.
		if (PlayerPrefs.GetInt ("highScore") < PlayerPrefs.GetInt("curScore")) {
			PlayerPrefs.SetInt ("highScore", PlayerPrefs.GetInt ("curScore"));
		}
		displayHighScore.text = "HighScore:" + PlayerPrefs.GetInt ("highScore");

	}

	public static int liveEnemy(){
		// Also stores the result in enLiveNum. For example, 5 spawned and 2 killed gives 3.
		enLiveNum = enSolderNum - enKillSolderNum;
		return enLiveNum;
	}

	public static int totalEnemy(){
	
		// One less than enSolderNum, so it returns -1 when nothing has spawned.
		return enSolderNum - 1;
	}

	void Update () {
		
	}
	
	/// <summary>
	/// ranEn stays false from the start of the 7.2-second wait until both objects have spawned.
	/// </summary>
	IEnumerator rEnemy(){
		ranEn = false;
		yield return new WaitForSeconds(7.2f);
		// Picks a random point in the dim box around rEnemyGenerator, then sets y from the active
		// terrain's height so the soldier sits on the ground.
		pos = new Vector3(rEnemyGenerator.transform.position.x + Random.Range(-dim.x/2f, dim.x/2f), 
		                  0, 
		                  rEnemyGenerator.transform.position.z + Random.Range(-dim.z/2f, dim.z/2f));
		pos.y = Terrain.activeTerrain.SampleHeight(pos);
		// FromToRotation from up to up is the identity rotation.
		Instantiate ( enemySoldier, pos, Quaternion.FromToRotation(  Vector3.up, Vector3.up));
		enSolderNum++;
		// The effect gets its own random point, separate from the soldier's.
		pos = new Vector3(rEnemyGenerator.transform.position.x + Random.Range(-dim.x/2f, dim.x/2f), 
		                  0, 
		                  rEnemyGenerator.transform.position.z + Random.Range(-dim.z/2f, dim.z/2f));
		pos.y = Terrain.activeTerrain.SampleHeight(pos);
		GameObject sfx = Instantiate( sfxObj, pos, 
		                            Quaternion.FromToRotation(  Vector3.up, Vector3.up)) as GameObject;
		sfx.SetActive(true);
		sfx.transform.localScale = sfx.transform.localScale * 10f;
		ranEn = true;
		
	}
	public void launchMainMenu(){
		Time.timeScale = 1.0f;
		Application.LoadLevel(0);
	}
	/// <summary>
	/// Loads build index 0, the same as launchMainMenu.
	/// </summary>
	public void launchSelectMenu(){
		Time.timeScale = 1.0f;
		Application.LoadLevel(0);
	}
	public void restart(){
		Time.timeScale = 1.0f;
		
		Application.LoadLevel(Application.loadedLevelName);
	}

	public void pauseMenu(){
		pauseMenuUI.SetActive(true);
		// A time scale of 0 freezes scaled time until resumeGame sets it back to 1.
		Time.timeScale = 0.0f;
		AndroidAdMobController.instance.StartInterstitialAd ();	
	}

	public void resumeGame(){
		pauseMenuUI.SetActive(false);
		PlayerPrefs.SetString("pauseStatus", "false");
		Time.timeScale = 1.0f;
		
	}

	public void muteToggle(){
		if (AudioListener.pause) {
			AudioListener.pause = false;
		} else {
			AudioListener.pause = true;
		}

	}


	public void launchLv1(){
		// Each launchLvN requires unlocledLevel to be at least N, and saves currentLevel and the
		// current scene name before loading. For example, unlocledLevel 2 opens levels 1 and 2
		// only.
		if (PlayerPrefs.GetInt("unlocledLevel") >= 1){
			PlayerPrefs.SetInt("currentLevel", 1);
			PlayerPrefs.SetString("previousLevel", Application.loadedLevelName);
			Application.LoadLevel("JustPlaya");
			
		}

	}

	public void launchLv2(){
		if (PlayerPrefs.GetInt("unlocledLevel") >= 2){
			PlayerPrefs.SetInt("currentLevel", 2);
			PlayerPrefs.SetString("previousLevel", Application.loadedLevelName);
			Application.LoadLevel("CanyonMySceneLv2");
		}	
	}

	public void launchLv3(){
		if (PlayerPrefs.GetInt("unlocledLevel") >= 3){
			PlayerPrefs.SetInt("currentLevel", 3);
			PlayerPrefs.SetString("previousLevel", Application.loadedLevelName);
			Application.LoadLevel("CanyonMySceneLv3");
		
		}

	}
	public void launchLv4(){
		if (PlayerPrefs.GetInt("unlocledLevel") >= 4){
			PlayerPrefs.SetInt("currentLevel", 4);
			PlayerPrefs.SetString("previousLevel", Application.loadedLevelName);
			Application.LoadLevel("CanyonMySceneLv4");
		}
	}

	void Start () {
       
		Time.timeScale = 1.0f;
		enSolderNum = 0;
		enKillSolderNum = 0;
		enLiveNum = 0;

		// A missing TempLevel key reads as 0, which enables neither level script.
		levelNow = PlayerPrefs.GetInt("TempLevel");
		
		// The empty catch drops any exception here, so Start still reaches the analytics call.
		try {
			if (levelNow == 1) {
				level1.enabled = true;
				
			} else if (levelNow == 2) {
				level2.enabled = true;
			}

		}catch{
			
		}



        AndroidGoogleAnalytics.instance.SendView( "ZVSM_3D Lev: " + Application.loadedLevelName );

		
	}

	void Awake(){

	}
	void OnApplicationQuit(){
		// Writes PlayerPrefs to disk when the app quits.
		PlayerPrefs.Save();
		
	}

}
