using UnityEngine;

/// <summary>
/// A gun's bullets. While the trigger is held it fires every 60/fireraterpm seconds: the flash is lit
/// for the firing frame only and a ray goes from cameraObj forward. What the ray hits takes the shot
/// through the addHealthAndScoreSC on it or a parent. In the grenade slot (weaponSelection 3) a press
/// asks for one grenade instead.
/// </summary>
public class bullethol : MonoBehaviour {

	public float fireraterpm;
	public Light flash;
	public GameObject cameraObj;
	public bool nade;
	public int weaponSelection;

	// Held by the fire button; an enemy's gun has it set in its scene.
	public bool fire;

	public float damage = 25f;

	private float reach = 100f;
	private float wait;

	void Update () {

		// What a frame overshoots carries into the next wait, so the rate holds on average.
		if(wait > 0)
		{
			wait -= Time.deltaTime;
		}
		if(fire && fireraterpm > 0 && wait <= 0)
		{
			wait += 60f/fireraterpm;
			flash.enabled = true;
			shoot();
		}
		else
		{
			flash.enabled = false;
		}
	}

	/// <summary>
	/// A collider tagged head kills at once with the head-shot death; any other hit takes the damage,
	/// and a zombie still alive also plays its hit.
	/// </summary>
	void shoot()
	{
		RaycastHit hit;
		if(!Physics.Raycast(cameraObj.transform.position, cameraObj.transform.TransformDirection(Vector3.forward), out hit, reach))
		{
			return;
		}
		addHealthAndScoreSC target = hit.collider.GetComponentInParent<addHealthAndScoreSC>();
		if(target == null)
		{
			return;
		}
		if(hit.collider.CompareTag("head"))
		{
			target.headShot = true;
			target.playerDeadProtocol();
		}
		else
		{
			target.addSubHealth(-damage);
			if(target.enemyMode == addHealthAndScoreSC.EnemyMode.Zombie && target.currHealth > 0)
			{
				target.hitAn();
			}
		}
	}

	void On_ButtonDown(string buttonName)
	{
		if(weaponSelection == 3)
		{
			nade = true;
		}
		else
		{
			fire = true;
		}
	}

	void On_ButtonUp(string buttonName)
	{
		fire = false;
	}

	public void scopeOn()
	{
		reach = 1000f;
	}

	public void scopeOff()
	{
		reach = 100f;
	}
}
