/*
 * Enemy gun: each frame it moves to enemyShooter, aims at playerShooter and raycasts up to 1000
 * units to see whether the player is in line. When the fire interval passes it launches a
 * projectile along the barrel's negative up axis, flashes for that frame and plays the shot sound;
 * HealthBar damage applies only if the ray hit the player and a coin flip passes.
 */
using UnityEngine;

public class raygunSC : MonoBehaviour {

	public Rigidbody rocketPrefab;
	public Transform barrelEnd;
	
	public Transform playerShooter;
	public Transform enemyShooter;
	
	public Light flash;
	
	public int bulletSpeed=10000;
	
	public float fireraterpm;
	private float lastshot;
	
	private healthbar gotShot;
	
	public bool bulletHit;
	
	public int damageInfliftToShooter=5;
	
	public AudioClip shootAudio;
	
	void Awake()
	{
		gotShot=GameObject.FindGameObjectWithTag("HealthBar").GetComponent<healthbar>();
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.LookAt(playerShooter);// look at the player
		
		transform.position =enemyShooter.position; // move the rifle to the enemy rifle position
		
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(transform.position, fwd * 1000, Color.green);
		if (Physics.Raycast( transform.position,fwd,out hit,1000))
		{
			if(hit.collider.tag == "Shooter")
			{
				bulletHit=true;
			}
			else 
			{
				bulletHit=false;
			}
		}
			
		//shooting 
		if(Time.time>((60/fireraterpm))+lastshot + Random.Range(-0.05f, 0.09f))
		{
			// At 120 rpm the interval is 0.5 s plus jitter, so 0.45 to 0.59 s.
			Rigidbody nRock =Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation) as Rigidbody;
			nRock.AddForce(-barrelEnd.up*bulletSpeed);
			
			lastshot=Time.time;
			
			flash.enabled=true;
			
			GetComponent<AudioSource>().PlayOneShot(shootAudio);
			
			if(bulletHit&&randTRUFAL())
			{
				gotShot.changeHealth(-damageInfliftToShooter);
			}
		}
		else
		{
			flash.enabled=false;
		}
	}
	
	bool randTRUFAL()
	{
		if(Random.Range(0,2)>=1)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
}
