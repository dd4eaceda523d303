/*
 * Tracks player health between 0 and 100 and draws it as a scaled GUITexture bar with a percentage
 * label. A red corner overlay fades in as health drops, and at zero health Update loads the
 * GameOver scene. Health changes only through changeHealth, which Update then reflects each frame.
 */
using UnityEngine;


public class healthbar : MonoBehaviour {
 
	public float redAlpha = 0.5f;
	public float damTime = 1f;
	public float currenthealth = 100f;
	private float maxhealth = 100f;	
	public Color colorFrom;
	public Color colorTo;

	public GameObject gameOver ;

	public GUITexture health ;
	public GUITexture redCornor ;
	

	public GUIText score;
	public float textsize;
	
	private float myhealth;

	public Rect rect ;

	public bool doit = false;

	public void changeHealth(float deltahealth){
		// Font size scales with screen height; textsize is truncated to int, so 20.9 divides by
		// 20.
		score.fontSize = Screen.height/ (int) textsize;
		currenthealth = currenthealth + deltahealth;
		if(currenthealth>maxhealth){
			currenthealth = maxhealth;
		}
		if(currenthealth<0){
			currenthealth = 0;
		}
		myhealth = currenthealth/maxhealth;
		rect = new Rect(Screen.width * 0.02f, Screen.height* 0.01f, Screen.width *0.4f *  myhealth, Screen.height *0.08f) ;
		// Each change jumps the overlay to 0.3 alpha, and Update then eases it toward the
		// damage-based target.
		redAlpha = 0.3f;
		
	}






	// Use this for initialization
	void Start () {
		// A zero delta just sets myhealth and rect from the starting health.
		changeHealth(0);
		colorFrom = redCornor.color ;
		colorTo = redCornor.color;
	}
	
	// Update is called once per frame
	void Update () {
		health.transform.localScale = new Vector3(myhealth*.9411764f,0.7499999f,1); 
		// x = -(1-h)/2 shifts the bar left as it shrinks; at h = 0.5 it moves by -0.25.
		health.transform.localPosition = new Vector3(-(1-(myhealth+1)/2),0,-1); 
		score.text = "" + currenthealth + "%";
		if( currenthealth == 0){
			Application.LoadLevel("GameOver");
		}
		// The target alpha grows with missing health: at 40 health it is 0.5*0.6 = 0.3.
		colorTo.a = 0.5f*((maxhealth-currenthealth)/maxhealth);
		redAlpha = Mathf.Lerp(redAlpha,colorTo.a,damTime*Time.deltaTime);
		redCornor.color = new Color(1,1,1,redAlpha);
	}
}
