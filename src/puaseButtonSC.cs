/*
 * Drives the pause menu: pauseButtonPressed toggles paused, swapping timeScale between 0.001 and 1
 * and showing or hiding pausePanel, while the restart and main-menu handlers reset timeScale to 1
 * before loading a scene. The two sensitivity sliders copy each other's value, and the sound
 * toggle pauses AudioListener when unchecked.
 */
using UnityEngine;

public class puaseButtonSC : MonoBehaviour {
	
	public bool paused=false;
	
	public GameObject pauseMenuBox;
	public GameObject pausePanel;


	private puaseButtonSC buttonPause;
	
	public float hSliderValue;
	
	
	private MoveAroundSC sense;
	
	public UISlider sensivityNgui;
	public UISlider sensivityNguiOnScr;
	 
	public UILabel sensivityValueNgui;
	public UILabel sensivityValueNguiOnScr;
	
	public UIToggle soundCheck;
	public UILabel soundCheckLable;
	
	private string soundonof="On";

	
	void Awake()
	{
		pauseMenuBox.SetActive(true);
		
		buttonPause = GameObject.FindGameObjectWithTag("Pause").GetComponentInChildren<puaseButtonSC>();
		
		sense = GameObject.FindGameObjectWithTag("Shooter").GetComponentInParent<MoveAroundSC>();
	}
	
	public void reStart()
	{
		pausePanel.SetActive(false);
		Time.timeScale=1.0f;
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	public void mainMenu()
	{
		Time.timeScale=1.0f;
		Application.LoadLevel(0);
		
	}
	
	public void soundOnOff()
	{
		AudioListener.pause=!soundCheck.value;
		
		// Shows the pause state, so a muted listener reads Sound:True.
		soundCheckLable.text="Sound:"+AudioListener.pause;
	}
	
	
	public void sensivitySlider()
	{
		// The label shows the slider's 0 to 1 value times 15, truncated: 0.5 shows 7.
		sensivityValueNgui.text="Sensivity"+(int)(sensivityNgui.value*15f);
		sensivityNguiOnScr.value=sensivityNgui.value;
	}
	
	public void sensivitySliderOnScr()
	{
		sensivityValueNguiOnScr.text="Sensivity"+(int)(sensivityNguiOnScr.value*15f);
		sensivityNgui.value=sensivityNguiOnScr.value;
	}
	
	
	public void pauseButtonPressed()
	{
		
		if(!paused)
		{
		    paused=true;
			Time.timeScale=0.001f;
			pausePanel.SetActive(true);
		}
		else if(paused)
		{
			paused=false;
			Time.timeScale=1.0f;
			pausePanel.SetActive(false);
		}
		
	}
}
