/*
 * Drives weapon display, ammo counting and camera field of view for the player. Awake picks one of
 * two camera rigs (InCam or OutCam) and a skin texture from the saved ModeViwe value, and finds
 * the bullethol component by tag. Start then selects a slot through nextWeapon: slot 1 shows the
 * rifle model numbered by the saved sixPack value, slot 2 shows rif15_3d, and slot 3 throws the
 * rif16_3d prefab. Each frame Update reads bullethol's flash and nade flags to spend ammo and
 * redraw the slider and label. It then eases the main camera toward 60 degrees, or toward
 * zoomAngle while the scope is on.
 */
using UnityEngine;

public class tesits1: MonoBehaviour {
	
    public GUITexture rifelTexture;

    /// <summary>
    /// Static, so it is shared by all instances and kept across scene loads; scopeButton sets
    /// "Rifel" when it turns the scope on and "Scope" when it turns it off.
    /// </summary>
    public static string view = "Scope";

    /// <summary>
    /// Its enabled flag is the scope state itself: scopeButton flips it, and Update reads it to
    /// choose the recoil and zoom targets.
    /// </summary>
    public UISprite Scope;

    public  GameObject zoom;

    public Texture firebuttonPic;
    
    private MoveAroundSC sense;
    /// <summary>
    /// Found by the "bullfire" tag in Awake; Update polls its flash and nade flags and writes
    /// fireRate into it, so every later method relies on that lookup having succeeded.
    /// </summary>
    private bullethol bull;

    public effectsSC machineGun3d;
    public RootMotionCharacter rootMotion;

    public EasyButton fireButEasy;

    /// <summary>
    /// Set from the rifN_Rate value of whichever model is shown and copied to bull.fireraterpm
    /// every frame; it stays 0 until a model is picked.
    /// </summary>
    private int fireRate = 0;

    /// <summary>
    /// Active slot, 1 to 3, which nextWeapon wraps from above 3 back to 1; static, so it survives a
    /// scene load.
    /// </summary>
    public static int weaponType_sel = 1;

    private bool repeation = true;


    /// <summary>
    /// While this is 1, Update calls changeWeopon every frame. changeWeopon clears it only for a
    /// sixPack value from 1 to 15, and nextWeapon's slot 2 and slot 3 branches clear it directly.
    /// </summary>
    public int myChange = 0;
    public int mySelectWeopon = 0;

    public Transform barrelEnd;

    public bool granadeThrowBool = false;

    public GameObject InCam;
    public GameObject OutCam;

    public SkinnedMeshRenderer LodSkin;

    public Texture InTex;
    public Texture OutTex;

    public WaypointSystem wayPointS;

    /// <summary>
    /// Spawns the rif16_3d prefab at the barrel end; it only does so while slot 3 is selected and
    /// has a grenade left.
    /// </summary>
    public void granadeThrow() 
	{
		if (weaponType_sel == 3 && rif3_M_ammo > 0) 
		{
			Instantiate (rif16_3d, barrelEnd.position, barrelEnd.rotation);
		}
	}

	private void Awake () 
	{

        // GetInt returns 0 for a missing key, so with no saved ModeViwe the InCam branch is taken.
        if (PlayerPrefs.GetInt("ModeViwe") == 0)
        {
            OutCam.SetActive(false);
            InCam.SetActive(true);

            // Assigned after the SetActive calls so that Camera.main is looked up with the chosen
            // rig already active; the else branch keeps the same order.
            wayPointS.Camera = Camera.main;
            LodSkin.GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
            LodSkin.material.SetTexture("_MainTex", InTex);
        }

        else
        {
            InCam.SetActive(false);
            OutCam.SetActive(true);

            wayPointS.Camera = Camera.main;
            LodSkin.GetComponent<Renderer>().material.shader = Shader.Find("Mobile/Unlit (Supports Lightmap)");
            LodSkin.material.SetTexture("_MainTex", OutTex);

        }
		
		bull = GameObject.FindGameObjectWithTag("bullfire").GetComponent<bullethol>();

        // Points the fire button at the bullethol object, so the button's messages go there rather
        // than to this component.
        fireButEasy.receiverGameObject = bull.gameObject;

		sense = GameObject.FindGameObjectWithTag("Shooter").GetComponentInParent<MoveAroundSC>();
		
		// Overwrites any choice the wepo menu scripts stored before this scene loaded.
		PlayerPrefs.SetString("SelectWeopon", "rif1");
	}
	
	void lowRotate ()
	{
	}
	
	void highRotate ()
	{
	}


	///--------- Rifel 



	public int rif1_M_ammo = 200;
	public int rif2_M_ammo = 600;
	public int rif3_M_ammo = 400;
	
	/// <summary>
	/// Magazine sizes. Each rifN_M_ammo field counts all rounds left, and rif_ammo = ammo % size is
	/// the count in the open magazine, so the label reads magazine/reserve: with 400 rounds and a
	/// size of 200, 399 shows "199/200". A remainder of 0 means either a full magazine or none, and
	/// the branches below tell the two apart.
	/// </summary>
	public int rif1_M_Len = 200;
	public int rif2_M_Len = 600;
	public int rif3_M_Len = 400;
	
	public int rif_ammo = 0;
	
	/// <summary>
	/// Start loads weaponType_1 from sixPack; nextWeapon copies the slot's value into
	/// mySelectWeopon, which is only logged.
	/// </summary>
	public int weaponType_1 = 1;
	public int weaponType_2 = 1;
	public int weaponType_3 = 1;
	
	/// <summary>
	/// Set true in Start and in scopeButton and not cleared anywhere here, so Update's easing
	/// toward 60 or zoomAngle runs every frame.
	/// </summary>
	[HideInInspector]
	public bool scopeZoom =true;
	/// <summary>
	/// Scoped field of view in degrees; zoomPlus lowers it to no less than 2 and zoomMins raises
	/// it.
	/// </summary>
	public float zoomAngle = 30f;
	/// <summary>
	/// Lerp rate per second: at 1 and 60 fps, each frame closes about 1.7% of the gap to the target
	/// field of view.
	/// </summary>
	public float scopeZoomTime =1f;
	
	private float valuesMax= 0.5f;
	private float valuesMin= 0.09f;
	
	public RootMotionCharacter rootAnim;
	
	
	public UISlider ammo_Slider;
	public UILabel ammo_Label;
	
	public UISprite shootpng;
	
	public UISprite weapon1Png;
	public UISprite weapon2Png;
	public UISprite weapon3Png;
	
	
	/// <summary>
	/// rif1_3d to rif15_3d are scene models toggled with SetActive; rif16_3d is instantiated by
	/// granadeThrow and is left out of every hide list.
	/// </summary>
	public GameObject rif1_3d;
	public GameObject rif2_3d;
	public GameObject rif3_3d;
	public GameObject rif4_3d;
	public GameObject rif5_3d;
	public GameObject rif6_3d;
	public GameObject rif7_3d;
	public GameObject rif8_3d;
	public GameObject rif9_3d;
	public GameObject rif10_3d;
	public GameObject rif11_3d;
	public GameObject rif12_3d;
	public GameObject rif13_3d;
	
	public GameObject rif14_3d;
	public GameObject rif15_3d;
	public GameObject rif16_3d;

	
	/// <summary>
	/// Handed to bull.fireraterpm; Update also uses fireRate in the recoil sway, where fireRate/2
	/// is integer division.
	/// </summary>
	int rif1_Rate = 300;
	int rif2_Rate = 350;
	int rif3_Rate = 400;
	
	int rif4_Rate = 550;
	int rif5_Rate = 570;
	int rif6_Rate = 600;
	int rif7_Rate = 620;
	
	int rif8_Rate = 300;
	int rif9_Rate = 600;
	int rif10_Rate = 700;
	int rif11_Rate = 750;
	int rif12_Rate = 800;
	int rif13_Rate = 850;
	
	int rif14_Rate = 1000;
	int rif15_Rate = 100;
	int rif16_Rate = 3;
	
	void Start(){

		// Hides the models before one is chosen; rif16_3d is not touched.
		rif1_3d.SetActive(false);
		rif2_3d.SetActive(false);
		rif3_3d.SetActive(false);
		rif4_3d.SetActive(false);
		rif5_3d.SetActive(false);
		rif6_3d.SetActive(false);
		rif7_3d.SetActive(false);
		rif8_3d.SetActive(false);		
		rif9_3d.SetActive(false);
		rif10_3d.SetActive(false);		
		rif11_3d.SetActive(false);		
		rif12_3d.SetActive(false);		
		rif13_3d.SetActive(false);
		rif14_3d.SetActive(false);
		rif15_3d.SetActive(false);
		
		scopeZoom = true;
		
		// sixPack picks which model slot 1 shows; changeWeopon also reads it directly.
		weaponType_1 = PlayerPrefs.GetInt("sixPack");
		// Undone by the increment in nextWeapon below, so the saved slot is kept: 1 becomes 0 and
		// then 1 again, and 3 becomes 2 and then 3.
		weaponType_sel--;
		
		
		
		// With the default 200 rounds and a size of 200, the remainder is 0, so the check below
		// shows a full magazine as "200/200" and a full slider.
		rif_ammo = rif1_M_ammo%rif1_M_Len;
		
		
		
		ammo_Slider.value = 1f;
		if(rif1_M_ammo % rif1_M_Len == 0)
		{
			ammo_Label.text = "" + rif1_M_Len + "/" + (rif1_M_ammo-rif_ammo);
		}
		
		myChange = 1;
		mySelectWeopon = PlayerPrefs.GetInt("sixPack");
		// Runs the slot logic once; its branches may already show a model and clear myChange, and
		// the chain below depends on that result.
		nextWeapon();
		// Awake always stores rif1, so it only stands in while nextWeapon showed no gun and left
		// myChange set.
		if(myChange == 1 && string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif1") == 0  )
		{
			
			rif1_3d.SetActive(true);
			fireRate = rif1_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif2") == 0)
		{
			rif2_3d.SetActive(true);
			fireRate = rif2_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif3") == 0)
		{
			rif3_3d.SetActive(true);
			fireRate = rif3_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif4") == 0)
		{
			rif4_3d.SetActive(true);
			fireRate = rif4_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif5") == 0)
		{
			rif5_3d.SetActive(true);
			fireRate = rif5_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif6") == 0)
		{
			rif6_3d.SetActive(true);
			fireRate = rif6_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif7") == 0)
		{
			rif7_3d.SetActive(true);
			fireRate = rif7_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif8") == 0)
		{
			rif8_3d.SetActive(true);
			fireRate = rif8_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif9") == 0)
		{
			rif9_3d.SetActive(true);
			fireRate = rif9_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif10") == 0)
		{
			rif10_3d.SetActive(true);
			fireRate = rif10_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif11") == 0)
		{
			rif11_3d.SetActive(true);
			fireRate = rif11_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif12") == 0)
		{
			rif12_3d.SetActive(true);
			fireRate = rif12_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif13") == 0)
		{
			rif13_3d.SetActive(true);
			fireRate = rif13_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif14") == 0)
		{
			rif14_3d.SetActive(true);
			fireRate = rif14_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif15") == 0)
		{
			rif15_3d.SetActive(true);
			fireRate = rif15_Rate;
			
		}else if(string.Compare(PlayerPrefs.GetString("SelectWeopon"),"rif16") == 0)
		{
			rif16_3d.SetActive(true);
			fireRate = rif16_Rate;
			
		}
	}
	
	/// <summary>
	/// Toggles the scope with Scope.enabled as the state; the field of view itself changes
	/// gradually in Update.
	/// </summary>
	public void scopeButton ()
	{ 
		scopeZoom =true;
		
		
		
		if(Scope.enabled)
		{
			machineGun3d.outScope();
			Scope.enabled = false;
			zoom.SetActive(false);
			highRotate ();
			
			bull.scopeOff();
			
			view = "Scope";
			
		}else if (!Scope.enabled)
		{
			machineGun3d.inScope();
			Scope.enabled = true;
			zoom.SetActive(true);
			bull.scopeOn();
			view = "Rifel";
			lowRotate ();
			
		}  
		
	}
	
	void Update()
	{
		
		// Retries the model switch every frame while one is pending; with sixPack outside 1 to 15
		// the flag never clears.
		if(myChange == 1)
		{
			changeWeopon();
		}


		// Copied every frame so that bullethol always has the rate of the model currently shown.
		bull.fireraterpm = fireRate;
		
		// One round is taken per frame while the flash is on, not per shot; slot 3 is handled by
		// the grenade block instead.
		if(bull.flash.enabled)
		{
			if(weaponType_sel == 1 && rif1_M_ammo > 0)
			{
				
				rif1_M_ammo--;
				rif_ammo = rif1_M_ammo%rif1_M_Len;
				ammo_Slider.value = ((float)rif_ammo/(float)rif1_M_Len);
				ammo_Label.text = "" + rif_ammo + "/" + (rif1_M_ammo-rif_ammo);
				
				// A remainder of 0 ends the magazine and plays the reload animation. If rounds are
				// still left, the HUD shows a fresh magazine: 200 rounds of size 200 shows "200/0"
				// with a full slider. With no rounds left it shows "0/0".
				if(rif_ammo == 0)
				{
					rootAnim.reloadAnim();
					if(rif1_M_ammo != 0 && rif1_M_ammo % rif1_M_Len == 0)
					{
						ammo_Label.text = "" + rif1_M_Len + "/" + (rif1_M_ammo-rif1_M_Len);
						ammo_Slider.value = 1f;
					}else{
						ammo_Slider.value = ((float)rif_ammo/(float)rif1_M_Len);
						ammo_Label.text = "" + rif_ammo + "/" + (rif1_M_ammo-rif_ammo);
					}
				}
				
				
			}else if(weaponType_sel == 2 && rif2_M_ammo > 0)
			{
				rif2_M_ammo--;
				rif_ammo = rif2_M_ammo%rif2_M_Len;
				ammo_Slider.value = ((float)rif_ammo/(float)rif2_M_Len);
				ammo_Label.text = "" + rif_ammo + "/" + (rif2_M_ammo-rif_ammo);
				// Same bookkeeping as slot 1, using the slot 2 counters.
				if(rif_ammo == 0)
				{
					rootAnim.reloadAnim();
					if(rif2_M_ammo != 0 && rif2_M_ammo % rif2_M_Len == 0)
					{
						ammo_Label.text = "" + rif2_M_Len + "/" + (rif2_M_ammo-rif2_M_Len);
						ammo_Slider.value = 1f;
					}else{
						ammo_Slider.value = ((float)rif_ammo/(float)rif2_M_Len);
						ammo_Label.text = "" + rif_ammo + "/" + (rif2_M_ammo-rif_ammo);
					}
				}
				
				
			}
			
		}
		
		
		
		//  Granade
		
		if(bull.nade && !rootAnim.GetComponent<Animation>().IsPlaying("reloading"))
		{
			
			// Reached only when no "reloading" clip is playing; during a reload bull.nade stays
			// set, so the throw happens on a later frame.
			granadeThrow();
			// Uses the same condition as granadeThrow, so a round is removed only when a grenade
			// was spawned; no reload animation plays for this slot.
			if(weaponType_sel == 3 && rif3_M_ammo > 0)
			{
				rif3_M_ammo--;
				rif_ammo = rif3_M_ammo%rif3_M_Len;
				ammo_Slider.value = ((float)rif_ammo/(float)rif3_M_Len);
				ammo_Label.text = "" + rif_ammo + "/" + (rif3_M_ammo-rif_ammo);
				if(rif_ammo == 0)
				{
					if(rif3_M_ammo != 0 && rif3_M_ammo % rif3_M_Len == 0)
					{
						ammo_Label.text = "" + rif3_M_Len + "/" + (rif3_M_ammo-rif3_M_Len);
						ammo_Slider.value = 1f;
					}else{
						ammo_Slider.value = ((float)rif_ammo/(float)rif3_M_Len);
						ammo_Label.text = "" + rif_ammo + "/" + (rif3_M_ammo-rif_ammo);
					}
				}
				
				
			}
			
			// Cleared after each handled request, so one request spawns at most one grenade, even
			// when slot 3 is not selected.
			bull.nade = false;
		}
		
		
		
		// Recoil sway: the target is the current field of view minus up to 3 degrees (3 times the
		// sine of fireRate minus the frame time). t = fireRate/2*deltaTime; for a rate of 300 that
		// is 150*0.016 = 2.4, which Lerp clamps to 1, so the view jumps straight to the target.
		if(bull.flash.enabled && !Scope.enabled)
		{
			
			Camera.main.fieldOfView = Mathf.Lerp( Camera.main.fieldOfView,Camera.main.fieldOfView - 3f*Mathf.Sin(fireRate - Time.deltaTime),fireRate/2*Time.deltaTime);
			
		}else if(bull.flash.enabled && Scope.enabled)
		{
			// The 0 factor makes the target equal the current field of view, so firing while
			// scoped leaves the view as it is.
			Camera.main.fieldOfView = Mathf.Lerp( Camera.main.fieldOfView,Camera.main.fieldOfView - 0f*Mathf.Sin(fireRate - Time.deltaTime),fireRate/2*Time.deltaTime);
			
		}
		
		
		// Runs after the sway, so within each frame the eased pull toward 60 (unscoped) or
		// zoomAngle (scoped) is applied last.
		if(scopeZoom)
		{
			
			if(!Scope.enabled)
			{
				Camera.main.fieldOfView = Mathf.Lerp( Camera.main.fieldOfView,60,scopeZoomTime*Time.deltaTime);
				
			}else if(Scope.enabled)
			{
				Camera.main.fieldOfView = Mathf.Lerp( Camera.main.fieldOfView,zoomAngle,scopeZoomTime*Time.deltaTime);
				
			}     
			
			
		}
	
	}
	
	
	/// <summary>
	/// Narrows the scope view in steps of 5 above 5 degrees and steps of 1 below: from 30 it goes
	/// 25, 20, 15, 10, 5, 4, 3, 2 and then stops.
	/// </summary>
	public void zoomPlus ()
	{
		if(zoomAngle > 2)
		{
			if(zoomAngle>5)
			{
				
				zoomAngle-=5;
			}else if(zoomAngle <=5)
			{
				zoomAngle-=1;
			}
			
		}
		
		
		
	}
	
	/// <summary>
	/// Widens it in steps of 1 below 5 and steps of 10 from 5 up: from 2 it goes 3, 4, 5, 15, 25,
	/// 35, and nothing more happens at 30 or above.
	/// </summary>
	public void zoomMins ()
	{
		if(zoomAngle < 30)
		{
			if(zoomAngle < 5)
			{
				zoomAngle +=1;
			}else if(zoomAngle <30)
			{
				zoomAngle +=10;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Cycles the slot 1, 2, 3, 1 and sets up the HUD for it. A slot with no ammo matches none of
	/// the branches below, so no icon shows and myChange stays 1, which makes Update run
	/// changeWeopon on the next frame.
	/// </summary>
	public void nextWeapon()
	{ 
        myChange = 1;
		weaponType_sel++;
		
		
		if(weaponType_sel > 3)
		{
			weaponType_sel = 1;
		}
		
		weapon1Png.enabled = false;
		weapon2Png.enabled = false;
		weapon3Png.enabled = false;
		
		
		
		// -------*********** - weopon 1
		
		if(weaponType_sel == 1 && rif1_M_ammo > 0)
		{
			// Slot 1 shows the sixPack model through changeWeopon, which also clears myChange when
			// sixPack holds a valid value.
			changeWeopon();
			weapon1Png.enabled = true;
			
			
			bull.weaponSelection = 1;
			
			mySelectWeopon = weaponType_1;
			
			rif_ammo = rif1_M_ammo%rif1_M_Len;
			ammo_Slider.value = ((float)rif_ammo/(float)rif1_M_Len);
			ammo_Label.text = "" + rif_ammo + "/" + (rif1_M_ammo-rif_ammo);
			
			
			// The rif1_M_ammo > 0 test repeats the outer one, so only the remainder decides.
			// Switching to a slot whose count is an exact multiple of the size plays the reload
			// animation; 400 rounds of size 200 would show "200/200".
			if(rif_ammo == 0 && rif1_M_ammo >0)
			{
				
				rootAnim.reloadAnim();
				if(rif1_M_ammo != 0 && rif1_M_ammo % rif1_M_Len == 0)
				{
					ammo_Label.text = "" + rif1_M_Len + "/" + (rif1_M_ammo-rif1_M_Len);
					ammo_Slider.value = 1f;
				}else{
					ammo_Slider.value = ((float)rif_ammo/(float)rif1_M_Len);
					ammo_Label.text = "" + rif_ammo + "/" + (rif1_M_ammo-rif_ammo);
				}
			}
			
		}else if(weaponType_sel == 2 && rif2_M_ammo > 0)
		{
			
// -------*********** - weopon 2
			offWeapons();
			
			// Slot 2 shows rif15_3d with rif15_Rate (100), whatever sixPack holds.
			rif15_3d.SetActive(true);	
			fireRate = rif15_Rate;
			myChange = 0;
			weapon2Png.enabled = true;
			
			bull.weaponSelection = 2;
			
			mySelectWeopon = weaponType_2;
			rif_ammo = rif2_M_ammo%rif2_M_Len;
			ammo_Slider.value = ((float)rif_ammo/(float)rif2_M_Len);
			ammo_Label.text = "" + rif_ammo + "/" + (rif2_M_ammo-rif_ammo);
			
			
			if(rif_ammo == 0)
			{
				
				rootAnim.reloadAnim();
				if(rif2_M_ammo != 0 && rif2_M_ammo % rif2_M_Len == 0)
				{
					ammo_Label.text = "" + rif2_M_Len + "/" + (rif2_M_ammo-rif2_M_Len);
					ammo_Slider.value = 1f;
				}else{
					ammo_Slider.value = ((float)rif_ammo/(float)rif2_M_Len);
					ammo_Label.text = "" + rif_ammo + "/" + (rif2_M_ammo-rif_ammo);
				}
			}
			
		}else if(weaponType_sel == 3 && rif3_M_ammo > 0)
		{
			// -------*********** - weopon 3
			offWeapons();
			
			// Slot 3 hides all models; the grenade comes from granadeThrow instead of a held
			// model.
			myChange = 0;
			weapon3Png.enabled = true;
			
			
			bull.weaponSelection = 3;
			
			mySelectWeopon = weaponType_3;
			
			rif_ammo = rif3_M_ammo%rif3_M_Len;
			
			ammo_Slider.value = ((float)rif_ammo/(float)rif3_M_Len);
			
			ammo_Label.text = "" + rif_ammo + "/" + (rif3_M_ammo-rif_ammo);
			
			
			// Unlike slots 1 and 2, no reload animation plays here.
			if(rif_ammo == 0)
			{
				
				
				if(rif3_M_ammo != 0 && rif3_M_ammo % rif3_M_Len == 0)
				{
					ammo_Label.text = "" + rif3_M_Len + "/" + (rif3_M_ammo-rif3_M_Len);
					ammo_Slider.value = 1f;
				}else{
					ammo_Slider.value = ((float)rif_ammo/(float)rif3_M_Len);
					ammo_Label.text = "" + rif_ammo + "/" + (rif3_M_ammo-rif_ammo);
				}
			}
			
		}
		Debug.Log("ChangeWeapon"+mySelectWeopon);
		
		
		
		
	}
	/// <summary>
	/// Hides models 1 to 15, then shows the one whose number equals the saved sixPack value and
	/// takes its rate. Only a value from 1 to 15 clears myChange. Any other value, including the 0
	/// that GetInt returns for a missing key, leaves every model hidden and fireRate unchanged.
	/// </summary>
	public void changeWeopon()
	{
		Debug.Log("ON ChangeWeapon"+mySelectWeopon);
		rif1_3d.SetActive(false);
		rif2_3d.SetActive(false);
		rif3_3d.SetActive(false);
		rif4_3d.SetActive(false);
		rif5_3d.SetActive(false);
		rif6_3d.SetActive(false);
		rif7_3d.SetActive(false);
		rif8_3d.SetActive(false);
		rif9_3d.SetActive(false);
		rif10_3d.SetActive(false);
		rif11_3d.SetActive(false);
		rif12_3d.SetActive(false);
		rif13_3d.SetActive(false);
		rif14_3d.SetActive(false);
		rif15_3d.SetActive(false);
		
		switch(PlayerPrefs.GetInt("sixPack")){
			
			
		case 1: //--------------------------my first  riffel1
			rif1_3d.SetActive(true);
			fireRate = rif1_Rate;
			myChange = 0;
			break;
			
		case 2: //--------------------------my secound  riffel2
			rif2_3d.SetActive(true);
			fireRate = rif2_Rate;
			myChange = 0;
			break;
			
		case 3: //--------------------------my third  riffel3
			rif3_3d.SetActive(true);
			fireRate = rif3_Rate;
			myChange = 0;
			break;
		case 4: //--------------------------my four  riffel4
			rif4_3d.SetActive(true);
			fireRate = rif4_Rate;
			myChange = 0;
			break;
			
		case 5: //--------------------------my five  riffel5
			rif5_3d.SetActive(true);
			fireRate = rif5_Rate;
			myChange = 0;
			break;
			
		case 6: //--------------------------my six  riffel6-
			rif6_3d.SetActive(true);
			fireRate = rif6_Rate;
			myChange = 0;
			break;
			
		case 7: //--------------------------my seven  riffel7
			rif7_3d.SetActive(true);
			fireRate = rif7_Rate;
			myChange = 0;
			break;
			
		case 8: //--------------------------my eight  riffel8
			rif8_3d.SetActive(true);
			fireRate = rif8_Rate;
			myChange = 0;
			break;	
			
		case 9: //--------------------------my nine  riffel9
			rif9_3d.SetActive(true);
			fireRate = rif9_Rate;
			myChange = 0;
			break;
			
		case 10: //--------------------------my ten  riffel10
			rif10_3d.SetActive(true);
			fireRate = rif10_Rate;
			myChange = 0;
			break;
			
		case 11: //--------------------------my eleven  riffel11
			rif11_3d.SetActive(true);
			fireRate = rif11_Rate;
			myChange = 0;
			break;
			
		case 12: //--------------------------my twelve  riffel12
			rif12_3d.SetActive(true);
			fireRate = rif12_Rate;
			myChange = 0;
			break;
			
		case 13: //--------------------------my thirteen  riffel13
			rif13_3d.SetActive(true);
			fireRate = rif13_Rate;
			myChange = 0;
			break;
			
		case 14: //--------------------------my fourteen  riffel14
			rif14_3d.SetActive(true);
			fireRate = rif14_Rate;
			myChange = 0;
			break;
			
			
		case 15: //--------------------------my fifteen  riffel15
			rif15_3d.SetActive(true);
			fireRate = rif15_Rate;	
			myChange = 0;
			break;
			
		}
		Debug.Log(" OFF ChangeWeapon"+PlayerPrefs.GetInt("sixPack"));
		
	}
	
	
	
	
	
	/// <summary>
	/// Hides models 1 to 15 without touching fireRate or myChange; callers set those themselves.
	/// </summary>
	public void offWeapons()
	{
		
		rif1_3d.SetActive(false);
		rif2_3d.SetActive(false);
		rif3_3d.SetActive(false);
		rif4_3d.SetActive(false);
		rif5_3d.SetActive(false);
		rif6_3d.SetActive(false);
		rif7_3d.SetActive(false);
		rif8_3d.SetActive(false);
		rif9_3d.SetActive(false);
		rif10_3d.SetActive(false);
		rif11_3d.SetActive(false);
		rif12_3d.SetActive(false);
		rif13_3d.SetActive(false);	
		rif14_3d.SetActive(false);	
		rif15_3d.SetActive(false);	
		
	}
	
	
}
