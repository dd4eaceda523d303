/*
 * Drives the main menu. On start it counts launches, may offer a rate prompt, writes default
 * unlock flags into PlayerPrefs and sets up a plus button. After that, every frame it redraws
 * score, gold, level-lock and weapon-buy UI from PlayerPrefs. Level and weapon buttons call the
 * sel methods, which change lev and myWeoChoice for Update to read next frame. Buying runs from
 * buyThisWeopon through the connection dialog to menuGps showing an ad with payWeo set, and
 * paidOne stores the unlock when weoCost is 1.
 */
using System.IO;
using UnityEngine;


public class MenuSC : MonoBehaviour
{
	public UILabel lockStatusWeopon;

	public UILabel totalPoints;
	public UILabel totalGold;
	public GameObject buyLabel;
	public GameObject buyBotton;
	public GameObject playBotton;
	public GameObject levNextBotton;
	public GameObject levNextLabel;
    string PlusUrl = string.Empty;
    AN_PlusButton PlusButton;
	/// <summary>
	/// Subtracted from the computed unlock cost in Update; paidOne resets it to 0 after an unlock.
	/// </summary>
	public int tempCost;
	/// <summary>
	/// Recomputed every frame while the chosen weapon is locked; paidOne unlocks only when it
	/// equals 1.
	/// </summary>
	public int weoCost = 1;

    /// <summary>
    /// Suffix for both the Level key checked in Update and the scene name loaded by
    /// StartMyLevelNow.
    /// </summary>
    public int lev = 2;
	public MenuGPS menuGps;
	/// <summary>
	/// Index of the highlighted weapon, used as the suffix of its sixPackSS unlock key; starts at
	/// 2.
	/// </summary>
	public int myWeoChoice = 2;
	public int woponUnlock;

    /// <summary>
    /// Handles the rate prompt: YES stores RateUs 1 so Start stops offering it and opens this app's
    /// store page by bundle id; NO stores 0, so the prompt returns on a later fifth launch.
    /// </summary>
    void onDialogClosed(AndroidDialogResult result)
    {

        switch (result)
        {
            case AndroidDialogResult.YES:
                PlayerPrefs.SetInt("RateUs", 1);
                Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
                AndroidToast.ShowToastNotification("Thank you for your support!", 1);
                break;
            case AndroidDialogResult.NO:
                PlayerPrefs.SetInt("RateUs", 0);
                AndroidToast.ShowToastNotification("Wow! you can't even rate a nice free game!!!", 1);
                break;
        }
    }
    /// <summary>
    /// Opens the store listing directly, without the dialog and without touching RateUs.
    /// </summary>
    public void rateUs()
    {
        Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
        
        Debug.Log(string.Empty + Application.bundleIdentifier);
    }

    public void gpShow()
    {
        PlusButton.Show();
    }
    public void gpHide()
    {
        PlusButton.Hide();
    }

	void Start()
	{
	
		// TotalPlay counts menu starts; a missing key reads as 0, so the first start stores 1.
		PlayerPrefs.SetInt("TotalPlay", PlayerPrefs.GetInt("TotalPlay") + 1);
		// Only on every fifth start (5, 10, 15 and so on) and while RateUs is 0; for example
		// TotalPlay 10 passes and 7 fails the modulo.
		if (PlayerPrefs.GetInt("TotalPlay") >= 5 && PlayerPrefs.GetInt("TotalPlay") % 5 == 0 && PlayerPrefs.GetInt("RateUs") == 0)

		{
             AndroidDialog dialog = AndroidDialog.Create("Rate Us!", "Please rate our game if you like it!");
            dialog.ActionComplete += onDialogClosed;
		}
		// From the fifth start on, levels 4 to 6 are written as unlocked each time.
		if (PlayerPrefs.GetInt("TotalPlay") >= 5)
		{
			PlayerPrefs.SetInt("Level6",1);
			PlayerPrefs.SetInt("Level4",1);
			PlayerPrefs.SetInt("Level5",1);
		}



		// Weapons 1 to 3 and levels 1, 2 and 7 are forced unlocked on every start, TempLevel is
		// reset to 1 and lev goes back to 2.
		PlayerPrefs.SetInt("sixPackSS1", 1);
		PlayerPrefs.SetInt("sixPackSS2",1);
		PlayerPrefs.SetInt("sixPackSS3", 1);
		PlayerPrefs.SetInt("Level1", 1);

		PlayerPrefs.SetInt("Level2",1);
		PlayerPrefs.SetInt("Level7",1);
		PlayerPrefs.SetInt("TempLevel", 1);

        lev = 2;
		// Restores normal speed so the menu and the next scene do not inherit a paused or slowed
		// time scale.
		Time.timeScale = 1;
        // googleplus is cleared just before the check below, so each start takes the Show branch;
        // ButtonClicked sets it to 1 only afterwards.
        PlayerPrefs.SetInt("googleplus", 0);

        PlusUrl = "https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier;
        PlusButton = new AN_PlusButton(PlusUrl, AN_PlusBtnSize.SIZE_STANDARD, AN_PlusBtnAnnotation.ANNOTATION_BUBBLE);
        PlusButton.SetGravity(TextAnchor.UpperLeft);
        PlusButton.ButtonClicked += ButtonClicked;
       if (PlayerPrefs.GetInt("googleplus") == 0)
        {
            PlusButton.Show();
            PlusButton.Refresh();
        }
        else
        {
            PlusButton.Hide();
        }

	}

    /// <summary>
    /// Records the click in googleplus and refreshes the button's displayed state.
    /// </summary>
    private void ButtonClicked()
    {
        PlayerPrefs.SetInt("googleplus", 1);
        PlusButton.Refresh();
    }

	/// <summary>
	/// Polls PlayerPrefs every frame, so unlocks written anywhere appear on the next frame without
	/// any event.
	/// </summary>
	void Update()
	{
        

		totalPoints.text = "Points:" + PlayerPrefs.GetInt("totalScore");
		totalGold.text = "Gold:" + PlayerPrefs.GetInt("totalGold");

		// For example lev 3 reads Level3; a value of 1 enables the next button, and any other
		// value, including a missing key, hides it.
		if (PlayerPrefs.GetInt("Level" + lev) == 1)
		{
			levNextBotton.SetActive(true);
			levNextLabel.GetComponent<UILabel>().text = "Unlocked";
		}

        else
        {
			levNextBotton.SetActive(false);
            levNextLabel.GetComponent<UILabel>().text = "Locked";
        }



		// A chosen weapon whose sixPackSS key is 0 or missing swaps the play button for the buy
		// controls.
		if (PlayerPrefs.GetInt("sixPackSS" + myWeoChoice) == 0)
		{
			buyBotton.SetActive(true);
			buyLabel.SetActive(true);
			playBotton.SetActive(false);
			// Cost uses integer division: choice 5 gives 5/3+1 = 2 and choice 6 gives 3. The cap
			// of 4 and the later override make every choice of 8 or more cost 3; for example 12
			// gives 5, is capped to 4, then set to 3.
			weoCost = myWeoChoice / 3 + 1;
			if (weoCost > 4)
			{
				weoCost = 4;
			}
            if (myWeoChoice >= 8)

                weoCost = 3;

            // tempCost is subtracted last, so a cost of 3 with tempCost 2 displays 1 and lets
            // paidOne unlock.
            weoCost = weoCost - tempCost;
			buyBotton.GetComponentInChildren<UILabel>().text = "Unlock: " + weoCost + " Ads";

		}
		else
		{
			buyBotton.SetActive(false);
			buyLabel.SetActive(false);
			playBotton.SetActive(true);
		}

	}

	//----->>> puchesing weapon
	public void buyThisWeopon()
	{
 
        // Only asks about connectivity; the purchase continues in onDialogClose when the user
        // answers.
        AndroidDialog dialog = AndroidDialog.Create("Internet Connection", "Is your device connected to internet?");
        dialog.ActionComplete += onDialogClose;



	}

    /// <summary>
    /// YES flags menuGps.payWeo and asks menuGps to show an ad; weapons 8 and up get a preloader
    /// text asking for a click rather than just a wait. NO shows a toast and leaves payWeo as it
    /// was.
    /// </summary>
    public void onDialogClose(AndroidDialogResult result)
    {
        switch (result)
        {
       
            case AndroidDialogResult.YES:
                menuGps.payWeo = true;
                menuGps.ShowAdd();
                lockStatusWeopon.text = "Please wait loading Ad...";

                if (myWeoChoice < 8)
                {
                    AndroidNativeUtility.ShowPreloader("Please wait loading Ad...", "Wait 2-5 seconds please");
                }
                else
                {
                    AndroidNativeUtility.ShowPreloader("Pleaze CLICK on Ad to Unlock weapon...", "Wait 2-5 seconds and please CLICK the ad to Unlock");

                } break;

            case AndroidDialogResult.NO:
                Debug.Log("No button pressed");
                AndroidToast.ShowToastNotification("Connect to internet!");
                break;
        }
    }

    /// <summary>
    /// Writes the unlock for myWeoChoice and makes it the current weapon in sixPack, then clears
    /// tempCost and payWeo; with any weoCost other than 1 nothing changes.
    /// </summary>
    public void paidOne()
	{
		if (weoCost == 1)
		{
			PlayerPrefs.SetInt("sixPackSS" + myWeoChoice, 1);
			PlayerPrefs.SetInt("sixPack", myWeoChoice);
			lockStatusWeopon.text = "Unlocked!!!";

			buyBotton.GetComponentInChildren<UILabel>().text = "Unlocked";
			tempCost = 0;
			menuGps.payWeo = false;
			AndroidToast.ShowToastNotification("Weapon Unlocked!!!");

		}

		else
		{
          
		}


	}

	#region Select Level MEthods
	/// <summary>
	/// Level selectors store TempLevel and set lev; level 1 keeps lev at 2, so selLev1 and selLev2
	/// both check Level2 and load JustPlaya2.
	/// </summary>
	public void selLev1()
	{
		Debug.Log("Sel 1");
		PlayerPrefs.SetInt("TempLevel", 1);
		lev = 2;
	}
	public void selLev2()

	{
		Debug.Log("Sel 2");
		PlayerPrefs.SetInt("TempLevel", 2);
		lev = 2;
	}
	public void selLev3()

	{
		Debug.Log("Sel 3");
		PlayerPrefs.SetInt("TempLevel", 3);
		lev = 3;
	}
	public void selLev4()

	{
		Debug.Log("Sel 4");
		PlayerPrefs.SetInt("TempLevel", 4);

		lev = 4;
	}
	public void selLev5()

	{
		Debug.Log("Sel 5");
		PlayerPrefs.SetInt("TempLevel", 5);
		lev = 5;
	}
	public void selLev6()

	{
		Debug.Log("Sel 6");
		PlayerPrefs.SetInt("TempLevel", 6);
		lev = 6;
	}
	public void selLev7()

	{
		Debug.Log("Sel 7");
		PlayerPrefs.SetInt("TempLevel", 7);
		lev = 7;

	}

	#endregion

	#region Select Weopon Methods
	/// <summary>
	/// Each weapon selector reads its sixPackSS flag and makes the weapon current in sixPack only
	/// if it is unlocked. It updates the lock label and always sets myWeoChoice, so Update shows
	/// buy controls for a locked pick.
	/// </summary>
	public void selWeopon1()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS1");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 1);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}

		myWeoChoice = 1;
	}



	public void selWeopon2()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS2");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 2);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 2;
	}



	public void selWeopon3()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS3");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 3);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 3;
	}



	public void selWeopon4()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS4");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 4);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 4;
	}



	public void selWeopon5()
	{

		woponUnlock = PlayerPrefs.GetInt("sixPackSS5");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 5);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 5;
	}



	public void selWeopon6()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS6");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 6);

			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 6;
	}



	public void selWeopon7()
	{

		woponUnlock = PlayerPrefs.GetInt("sixPackSS7");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 7);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 7;
	}



	/// <summary>
	/// From weapon 8 on, Update prices the unlock at 3 and onDialogClose shows the click-the-ad
	/// preloader.
	/// </summary>
	public void selWeopon8()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS8");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 8);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 8;
	}



	public void selWeopon9()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS9");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 9);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 9;
	}



	public void selWeopon10()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS10");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 10);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 10;
	}



	public void selWeopon11()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS11");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 11);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 11;
	}



	public void selWeopon12()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS12");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 12);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 12;
	}



	public void selWeopon13()

	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS13");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 13);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 13;
	}



	public void selWeopon14()
	{
		woponUnlock = PlayerPrefs.GetInt("sixPackSS14");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 14);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 14;
	}



	public void selWeopon15()
	{

		woponUnlock = PlayerPrefs.GetInt("sixPackSS15");
		if (woponUnlock == 1)
		{
			PlayerPrefs.SetInt("sixPack", 15);
			lockStatusWeopon.text = "Unlocked";
		}
		else
		{
			lockStatusWeopon.text = "Locked";
		}
		myWeoChoice = 15;
	}
	#endregion

	/// <summary>
	/// Scene name is JustPlaya plus lev, so lev 4 loads JustPlaya4; loading by name needs that
	/// scene in the build settings.
	/// </summary>
	public void StartMyLevelNow()
	{
		Application.LoadLevel("JustPlaya" + lev);

	}


	public void launchSnip()
	{
		Application.OpenURL("market://details?id=com.example.app1");
	}
	public void launchTank()

	{
		Application.OpenURL("market://details?id=com.example.app2");
	}
	public void launchShoot()

	{
		Application.OpenURL("market://details?id=com.example.app3");
	}

	/// <summary>
	/// ModeViwe is 0 for in and 1 for out.
	/// </summary>
	public void modeIn()
	{
		PlayerPrefs.SetInt("ModeViwe", 0);
	}
	public void modeOut()
	{
		PlayerPrefs.SetInt("ModeViwe", 1);
	}



	/// <summary>
	/// Flushes PlayerPrefs to disk on quit so the flags and counters written above persist.
	/// </summary>
	void OnApplicationQuit()
	{
		PlayerPrefs.Save();
	}


}
