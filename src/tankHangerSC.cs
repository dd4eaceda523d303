/*
 * Backs the hangar menu. Start seeds default PlayerPrefs on a first run and labels missions by the
 * unlocked level, while UI callbacks select tanks, buy missiles, pick levels and store settings
 * through PlayerPrefs keys. Tank selectors show a model and store TankSelect, and SelectFinalTank
 * keeps that choice only if it is unlocked. Level launchers store the scene name to load rather
 * than loading it.
 */
using UnityEngine;
using System;
using CGSS;



public class tankHangerSC : MonoBehaviour
{
	public GameObject Ak47Obj;
	public GameObject M4A1Obj;
	public GameObject SkorVzObj;
	public GameObject MachineGunObj;
	public GameObject RockObj;

	public UIToggle Ak47Tog;
	public UIToggle M4A1Tog;
	public UIToggle SkorVzTog;
	public UIToggle MachineGunTog;
	public UIToggle RockTog;
	public UILabel moneyShow;
	public UILabel goldShow;
	public int unlockedLevel;

	public UIToggle[] level_All;
	public UILabel[] unLockStatus;



	public UIToggle[] buyLocalMissile;
	public UILabel[] missleStatus;
	public UIToggle miniMap;
	public UIToggle volumeTog;
	public UISlider volumeSlid;
	public bool test;

	public UILabel tankStatus;

	public UISlider lightIntensityInGame;
	int LastNotificationId;
	private bool firtTime = true;
	void Start()
	{
        


		// firstTimer runs before unlocledLevel is read, so a first run sees 1 instead of a missing
		// key.
		firstTimer();
		unlockedLevel = PlayerPrefs.GetInt("unlocledLevel");
		unSelectAllLev();

	}

	#region All Methods
	public void StartMyLevel()
	{
		Application.LoadLevel("JustPlaya");

	}
	/// <summary>
	/// Toggle on unpauses the audio listener and off pauses it; the slider is then set to the
	/// current listener volume without changing that volume.
	/// </summary>
	public void volumeEnable()
	{
		if (volumeTog.value)
		{
			AudioListener.pause = false;
		}
		else
		{
			AudioListener.pause = true;
		}
		volumeSlid.value = AudioListener.volume;
	}
	public void miniMapEnable()
	{
		if (!miniMap.value)
		{
			PlayerPrefs.SetInt("miniMap", 0);
		}
		else
		{
			PlayerPrefs.SetInt("miniMap", 1);
		}
	}
	/// <summary>
	/// Selectors do not hide other models, so unSelectAll must run first for only one to show. Tank
	/// 1 is always labelled Unlocked; the others compare unlocledTank with their own index.
	/// </summary>
	public void Ak47Select()
	{
		Ak47Tog.value = true;
		Ak47Obj.SetActive(true);
		PlayerPrefs.SetInt("TankSelect", 1);
		tankStatus.text = "Unlocked";
	}

	public void M4A1Select()
	{
		M4A1Tog.value = true;
		M4A1Obj.SetActive(true);
		PlayerPrefs.SetInt("TankSelect", 2);
		if (PlayerPrefs.GetInt("unlocledTank") >= 2)
		{
			tankStatus.text = "Unlocked";
		}
		else
		{
			tankStatus.text = "Locked";
		}
	}


	public void MachineGunSelect()
	{
		MachineGunTog.value = true;
		MachineGunObj.SetActive(true);
		PlayerPrefs.SetInt("TankSelect", 3);
		if (PlayerPrefs.GetInt("unlocledTank") >= 3)
		{
			tankStatus.text = "Unlocked";
		}
		else
		{
			tankStatus.text = "Locked";
		}
	}
	public void RockSelect()
	{
		RockTog.value = true;
		RockObj.SetActive(true);
		PlayerPrefs.SetInt("TankSelect", 4);
		if (PlayerPrefs.GetInt("unlocledTank") >= 4)
		{
			tankStatus.text = "Unlocked";
		}
		else
		{
			tankStatus.text = "Locked";
		}
	}
	public void SkorVzSelect()
	{
		SkorVzTog.value = true;
		SkorVzObj.SetActive(true);
		PlayerPrefs.SetInt("TankSelect", 5);
		if (PlayerPrefs.GetInt("unlocledTank") >= 5)
		{
			tankStatus.text = "Unlocked";
		}
		else
		{
			tankStatus.text = "Locked";
		}
	}

	/// <summary>
	/// Keeps the stored choice when unlocledTank covers it, otherwise falls back to the highest
	/// unlocked tank. For example, unlocledTank 3 with TankSelect 5 runs MachineGunSelect, which
	/// stores TankSelect 3. Index order is Ak47 1, M4A1 2, MachineGun 3, Rock 4, SkorVz 5.
	/// </summary>
	public void SelectFinalTank()
	{
		if (PlayerPrefs.GetInt("unlocledTank") >= PlayerPrefs.GetInt("TankSelect"))
		{
			if (PlayerPrefs.GetInt("TankSelect") == 1)
			{
				Ak47Select();
			}
			else if (PlayerPrefs.GetInt("TankSelect") == 2)
			{
				M4A1Select();
			}
			else if (PlayerPrefs.GetInt("TankSelect") == 3)
			{
				MachineGunSelect();
			}
			else if (PlayerPrefs.GetInt("TankSelect") == 4)
			{
				RockSelect();
			}
			else if (PlayerPrefs.GetInt("TankSelect") == 5)
			{
				SkorVzSelect();
			}

		}
		else if (PlayerPrefs.GetInt("unlocledTank") == 1)
		{
			Ak47Select();
		}
		else if (PlayerPrefs.GetInt("unlocledTank") == 2)
		{
			M4A1Select();
		}
		else if (PlayerPrefs.GetInt("unlocledTank") == 3)
		{
			MachineGunSelect();
		}
		else if (PlayerPrefs.GetInt("unlocledTank") == 4)
		{
			RockSelect();
		}
		else if (PlayerPrefs.GetInt("unlocledTank") == 5)
		{
			SkorVzSelect();

		}


	}
	public void unSelectAll()
	{
		Ak47Obj.SetActive(false);
		M4A1Obj.SetActive(false);
		SkorVzObj.SetActive(false);
		MachineGunObj.SetActive(false);
		RockObj.SetActive(false);
	}


	private void unSelectAllLev()
	{
		// Writes one label per level toggle, so unLockStatus needs at least level_All.Length
		// entries; with unlockedLevel 2 and four toggles, missions 1 and 2 read Unlocked and 3 and
		// 4 read Locked.
		for (int i = 1; i <= level_All.Length; i++)
		{
			if (unlockedLevel >= i)
			{
				unLockStatus[i - 1].text = "Mission " + i + "\nUnlocked";

			}
			else
			{
				unLockStatus[i - 1].text = "Mission " + i + "\nLocked";

			}
		}


	}
	private void firstTimer()
	{
		// Seeds defaults whenever firstpopup is not exactly "false", such as when the key was
		// never written; it is set to "false" last, so later starts only count totalP.
		if (!PlayerPrefs.GetString("firstpopup").Equals("false"))
		{
			PlayerPrefs.SetInt("missleT1", 20);
			PlayerPrefs.SetInt("missleT2", 25);
			PlayerPrefs.SetInt("missleT3", 1500);
			PlayerPrefs.SetInt("curScore", 0);
			PlayerPrefs.SetInt("curScore", 0);
			PlayerPrefs.SetInt("curHealth", 100);
			PlayerPrefs.SetInt("curmoney", 10000);
			PlayerPrefs.SetInt("curgold", 100);
			PlayerPrefs.SetInt("unlocledLevel", 1);
			PlayerPrefs.SetInt("unlocledTank", 1);
			PlayerPrefs.SetInt("controlLHS", 1);
			PlayerPrefs.SetInt("miniMap", 0);
			PlayerPrefs.SetFloat("lightIntensity", 1f);
			PlayerPrefs.SetInt("leadertUP", 0);
			PlayerPrefs.SetInt("achievmentUP", 0);
			PlayerPrefs.SetString("newMess", "false");
			Debug.Log("FT State" + PlayerPrefs.GetString("firstpopup"));
			PlayerPrefs.SetString("firstpopup", "false");
		
	
		}
		else
		{
			Debug.Log("FT State" + PlayerPrefs.GetString("firstpopup"));
			Debug.Log("TotalPlays" + PlayerPrefs.GetInt("totalP"));
			PlayerPrefs.SetInt("totalP", PlayerPrefs.GetInt("totalP") + 1);

		}
	}
	/// <summary>
	/// Costs 10 gold for one more missleT1; without enough gold only the labels refresh.
	/// </summary>
	public void bM1()
	{
		if (PlayerPrefs.GetInt("curgold") >= 10)
		{
			PlayerPrefs.SetInt("missleT1", PlayerPrefs.GetInt("missleT1") + 1);
			PlayerPrefs.SetInt("curgold", PlayerPrefs.GetInt("curgold") - 10);
		}
		missleState();

	}
	public void bM2()
	{
		if (PlayerPrefs.GetInt("curmoney") >= 1000)
		{
			PlayerPrefs.SetInt("missleT2", PlayerPrefs.GetInt("missleT2") + 1);
			PlayerPrefs.SetInt("curmoney", PlayerPrefs.GetInt("curmoney") - 1000);
		}
		missleState();
	}
	/// <summary>
	/// Same 1000 money price as bM2, but adds 1000 to missleT3.
	/// </summary>
	public void bM3()
	{
		if (PlayerPrefs.GetInt("curmoney") >= 1000)
		{
			PlayerPrefs.SetInt("missleT3", PlayerPrefs.GetInt("missleT3") + 1000);
			PlayerPrefs.SetInt("curmoney", PlayerPrefs.GetInt("curmoney") - 1000);
		}
		missleState();
	}
	/// <summary>
	/// Labels are written first, then negative money or gold is stored back as 0.
	/// </summary>
	public void missleState()
	{
		moneyShow.text = string.Empty + PlayerPrefs.GetInt("curmoney");
		goldShow.text = string.Empty + PlayerPrefs.GetInt("curgold");
		missleStatus[0].text = string.Empty + PlayerPrefs.GetInt("missleT1");
		missleStatus[1].text = string.Empty + PlayerPrefs.GetInt("missleT2");
		missleStatus[2].text = string.Empty + PlayerPrefs.GetInt("missleT3");

		if (PlayerPrefs.GetInt("curmoney") < 0)
		{
			PlayerPrefs.SetInt("curmoney", 0);
		}
		if (PlayerPrefs.GetInt("curgold") < 0)
		{
			PlayerPrefs.SetInt("curgold", 0);
		}
	}
	public void launchLv1()
	{
		PlayerPrefs.SetInt("currentLevel", 1);
		PlayerPrefs.SetString("loadThisLevel", "CanyonMySceneLv1");
	}
	/// <summary>
	/// Locked levels fall back one step at a time; with unlocledLevel 2, launchLv4 runs launchLv3
	/// and then launchLv2, storing level 2. Level 1 has no check.
	/// </summary>
	public void launchLv2()
	{
		if (PlayerPrefs.GetInt("unlocledLevel") >= 2)
		{
			PlayerPrefs.SetInt("currentLevel", 2);
			PlayerPrefs.SetString("loadThisLevel", "CanyonMySceneLv2");
		}
		else
		{
			launchLv1();
		}
	}
	public void launchLv3()
	{
		if (PlayerPrefs.GetInt("unlocledLevel") >= 3)
		{
			PlayerPrefs.SetInt("currentLevel", 3);
			PlayerPrefs.SetString("loadThisLevel", "CanyonMySceneLv3");
		}
		else
		{
			launchLv2();
		}
	}
	public void launchLv4()
	{
		if (PlayerPrefs.GetInt("unlocledLevel") >= 4)
		{
			PlayerPrefs.SetInt("currentLevel", 4);
			PlayerPrefs.SetString("loadThisLevel", "CanyonMySceneLv4");
		}
		else
		{
			launchLv3();
		}
	}
	public void controlLhs()
	{
		PlayerPrefs.SetInt("controlLHS", 1);
	}
	public void controlRhs()
	{
		PlayerPrefs.SetInt("controlLHS", 0);
	}
	/// <summary>
	/// Stores the slider value plus 0.5, so a slider at 0.3 saves 0.8.
	/// </summary>
	public void intensityControl()
	{
		PlayerPrefs.SetFloat("lightIntensity", lightIntensityInGame.value + 0.5f);
	}
	#endregion




	/// <summary>
	/// Saves PlayerPrefs on quit so seeded values and purchases persist.
	/// </summary>
	void OnApplicationQuit()
	{
		PlayerPrefs.Save();
	}
	void Update()
	{

       

	}
}
