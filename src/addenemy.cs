using UnityEngine;

/// <summary>
/// Spawns enemySoldier clones over the active terrain until numEnemy reaches a target that grows
/// with kills.
/// </summary>
public class addenemy : MonoBehaviour {

public 	GameObject   enemySoldier;
private killbar  killCounts;
public int       numEnemy;
public int       deltaEnemy;
public Rect      enemyArea;
public bool      test;

	// Use this for initialization

	void Awake () {
		killCounts  = GameObject.FindGameObjectWithTag("KillBar").GetComponentInChildren<killbar>();


	}
	void start () {

	
	}
	
	/// <summary>
	/// Integer division keeps the target at 2 for 0 to 3999 kills and 4 at 8000; at most one spawn
	/// per frame.
	/// </summary>
	void Update () {
		// looping frame rate based enemy generation 

			   deltaEnemy =  (killCounts.currentkill/4000)+2;

		//test if number of enemy is lower than the wanted count and generate a new enemy
			if(numEnemy<deltaEnemy) 
			{
			  	 test=true;
				Debug.Log("numEnemy < deltaEnemy");
			}

			   if(test==true) 
			   {
				enemy();
				test = false;
			   }
	}
// create enemy
     public void enemy()
     {
				Vector3 chosenPos  = new Vector3(Random.Range(-enemyArea.x,enemyArea.y), 0, Random.Range(-enemyArea.height,enemyArea.width)); 
		 		chosenPos.y = Terrain.activeTerrain.SampleHeight(chosenPos);
				Vector3 enemyPos  = transform.position + chosenPos;

		 		GameObject cloneEnemy =  Instantiate(enemySoldier,enemyPos ,Quaternion.identity) as GameObject;

		 		// This class only ever raises numEnemy.
		 		numEnemy++;

     }
}
