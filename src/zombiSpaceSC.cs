/*
 * Spawns enemies around rEnemyGenerator from a trigger zone. When an object tagged Shooter enters,
 * it starts maxEnemy delayed spawns. While the shooter stays inside, Update starts one more spawn
 * whenever none is pending. Each spawn waits, then places one enemySoldier and one sfxObj at
 * separate random points inside the generator's x/z scale, raised to the terrain height. ranEn and
 * pending together hold back the repeat spawns until the burst has finished.
 */
using UnityEngine;
using System.Collections;

public class zombiSpaceSC : MonoBehaviour {

    public Vector3 dim;

    public Vector3 pos;

    public bool comeIn = false;

    public GameObject sfxObj;

    public GameObject rEnemyGenerator;

    public GameObject enemySoldier;

    public bool ranEn = true;

    public int maxEnemy = 3;

    public int i;

    public float timers = 5f;

    public float temp;

    // Spawn coroutines still waiting, the entry burst's included.
    int pending;
	

    void Update()
    {
        if (ranEn)
        {

            if (comeIn)
            {

                // StartCoroutine runs rEnemy up to its first yield at once, so ranEn is already
                // false on the next frame; this keeps repeats to one spawn per timers seconds.
                StartCoroutine(rEnemy(timers));
            }

        }
    }




    IEnumerator rEnemy(float times)
    {
        ranEn = false;
        pending++;
        yield return new WaitForSeconds(times);
        // Random point in a box of the generator's x/z scale centred on it; y is then replaced by
        // the terrain height there.
        pos = new Vector3(rEnemyGenerator.transform.position.x + Random.Range(-dim.x / 2f, dim.x / 2f), 0, rEnemyGenerator.transform.position.z + Random.Range(-dim.z / 2f, dim.z / 2f));
        pos.y = Terrain.activeTerrain.SampleHeight(pos);
        Instantiate(enemySoldier, pos, Quaternion.FromToRotation(Vector3.up, Vector3.up));


        pos = new Vector3(rEnemyGenerator.transform.position.x + Random.Range(-dim.x / 2f, dim.x / 2f), 0, rEnemyGenerator.transform.position.z + Random.Range(-dim.z / 2f, dim.z / 2f));
        pos.y = Terrain.activeTerrain.SampleHeight(pos);
        GameObject sfx = Instantiate(sfxObj, pos, Quaternion.FromToRotation(Vector3.up, Vector3.up)) as GameObject;

        sfx.SetActive(true);

        pending--;
        // ranEn returns only after the last pending spawn, the burst included, has finished.
        ranEn = pending == 0;
    }

    /// <summary>
    /// Spawns the same pair at once, without a delay, and enlarges the effect tenfold.
    /// </summary>
    void gEnemy()
    {

        pos = new Vector3(rEnemyGenerator.transform.position.x + Random.Range(-dim.x / 2f, dim.x / 2f), 0, rEnemyGenerator.transform.position.z + Random.Range(-dim.z / 2f, dim.z / 2f));
        pos.y = Terrain.activeTerrain.SampleHeight(pos);
        Instantiate(enemySoldier, pos, Quaternion.FromToRotation(Vector3.up, Vector3.up));


        pos = new Vector3(rEnemyGenerator.transform.position.x + Random.Range(-dim.x / 2f, dim.x / 2f), 0, rEnemyGenerator.transform.position.z + Random.Range(-dim.z / 2f, dim.z / 2f));
        pos.y = Terrain.activeTerrain.SampleHeight(pos);
        GameObject sfx = Instantiate(sfxObj, pos, Quaternion.FromToRotation(Vector3.up, Vector3.up)) as GameObject;

        sfx.SetActive(true);

        sfx.transform.localScale = sfx.transform.localScale * 10;
    }

    void Awake()
    {
        // dim is read once here, so scaling the generator later does not change the spawn area.
        dim = rEnemyGenerator.transform.localScale;
    }
	


    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Shooter")
        {
            Debug.Log("comeIn = true");
            comeIn = true;

            if (comeIn)
            {
                for (i = 0; i < maxEnemy; i++)
                {
                    // Each burst spawn waits a random 0.1 to timers seconds, so the arrivals are
                    // spread out.
                    StartCoroutine(rEnemy(Random.Range(0.1f, timers)));
                    Debug.Log("comeIn");
                }   
            }
        }
    }
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Shooter")
		{
            Debug.Log("comeIn = false");
			// Stops new repeat spawns; spawns already waiting still finish.
			comeIn = false;
		}
	}
}
