/*
 * Tracks the health of one character, player or enemy, and handles its death and score reward.
 * Awake finds the popup score label, its tweens and the total label by tag, and Start sets health
 * to 100 and adds to levelControlSC.enSolderNum. Update runs an optional countdown and regenerates
 * health until death. addSubHealth applies damage and drives the player's health UI.
 * playerDeadProtocol shows game over for the player, or plays an enemy's death, calls scor and
 * destroys it. deadflag and playerDead stop repeated handling.
 */
using UnityEngine;
using System.Collections;

public class addHealthAndScoreSC : MonoBehaviour
{

    /// <summary>
    /// Must be assigned on any non-zombie, because addSubHealth and the Human death branches read
    /// it without a null check.
    /// </summary>
    public RootMotionCharacter  rootMoAnim;
    public LocomotionMaleScript enemyRootAnim;
    public GameObject           enemySoldier;
    public GameObject           camRotation;
    public bool                 test;
    public float                currHealth;
    public float                curScore;
    public float                curMoney;

    public bool playerDead;
    public UISlider healthBar;
    public UILabel healthState;
    public UILabel scoreState;
    public UILabel moneyState;

    public UILabel timeState;
    public float curTime;
    /// <summary>
    /// Seconds left while countDown is true; otherwise Update keeps it equal to Time.time.
    /// </summary>
    public float timeCut;

    /// <summary>
    /// Inside this class, EnemyMode names this nested enum and hides the top-level EnemyMode.
    /// </summary>
    public enum EnemyMode
    {
        Human = 0,
        Zombie = 1
    };


    public EnemyMode enemyMode;

    public GameObject me1;

    public GameObject me5;
    public GameObject me6;
    public GameObject me7;
    public GameObject me8;
    public Animator me2;
    public Collider me3;

    public UILabel score;

    public UILabel totalScore;

    public TweenPosition tp;

    public TweenAlpha    ta;

    public TweenScale    ts;

    public GameObject sfxObj;
    public levelControlSC levControl;
    public bool headShot;
    /// <summary>
    /// Set when health runs out or by scor; it stops regeneration and any repeat of health-based
    /// death.
    /// </summary>
    private bool deadflag;
    public UISprite hurtUI;
    private void Awake() {

        tp = GameObject.FindGameObjectWithTag("score").GetComponent<TweenPosition>();
        ta = GameObject.FindGameObjectWithTag("score").GetComponent<TweenAlpha>();
        ts = GameObject.FindGameObjectWithTag("score").GetComponent<TweenScale>();

        totalScore = GameObject.FindGameObjectWithTag("tscore").GetComponent<UILabel>();

        score = GameObject.FindGameObjectWithTag("score").GetComponent<UILabel>();

    }

    void Start()
    {
        playerDead   = false;
        deadflag     = false;
        currHealth   = 100.0f;
        curScore    = 0.0f;
        // The change is zero, but for a player in GamePlay mode it pushes 100 to the health bar
        // and label.
        addSubHealth(0.0f);

        levelControlSC.enSolderNum ++;
    }


       /// <summary>
       /// Even a zero-second wait resumes on a later frame; only Zombie mode adds to the count.
       /// </summary>
       IEnumerator rEnemy()
       {
       yield return new WaitForSeconds(0);
        if(enemyMode == EnemyMode.Zombie)
        {
            levelControlSC.enSolderNum ++;
            Debug.Log("Setter >:" + levelControlSC.enSolderNum);
        }
    }

    /// <summary>
    /// Must run through StartCoroutine; after a random wait of 1 to 2 seconds it re-enables each
    /// assigned part and calls standUp.
    /// </summary>
    public IEnumerator explosionNow()
    {
        yield return new WaitForSeconds(Random.Range(1.0f,2.0f));
        if(me1!=null)me1.SetActive(true);
        if(me5!=null)me5.SetActive(true);
        if(me6!=null)me6.SetActive(true);
        if(me7!=null)me7.SetActive(true);
        if(me8!=null)me8.SetActive(true);
        if(me2!=null)me2.enabled =true;
        if(me3!=null)me3.enabled =true;

        if(enemyRootAnim!=null) enemyRootAnim.enabled = true;
        if(enemyRootAnim!=null) enemyRootAnim.standUp();
    }

    void Update()
    {

        curTime = Time.time;


        if(countDown)
        {

            // Uses scaled frame time, so slow motion also slows the countdown.
            timeCut -= Time.deltaTime;

            // Once timeCut reaches zero, this branch runs on each later frame while countDown
            // stays true.
            if(timeCut <= 0.0f)
            {
                playerDead = true;
                    playerDeadProtocol();  //auto game over
            }

        }
        else
        {
            // With countDown off, timeCut tracks elapsed time, so switching it on at Time.time 40
            // gives 40 seconds.
            timeCut = curTime;
        }

        // deadflag makes the health-based death fire once. Regeneration can overshoot: at 99.9
        // health an enemy gains 0.25 and reaches 100.15, then stops.
        if(currHealth <=0.0f && !deadflag)
        {
            deadflag = true;
            playerDeadProtocol();
        }
        else if (currHealth<=100.0f && !deadflag)
        {
            // Regeneration happens every frame until death, so at 60 fps and timeScale 1 an enemy
            // regains 15 health a second and the player 7.5.
            addSubHealth(0.25f);
        }
    }

   void LateUpdate() 
   {
   }

    /// <summary>
    /// A player in GamePlay mode gets the game-over menu; a Human enemy takes either the headshot
    /// death or the body death; a Zombie needs deadflag set. playerDead is set last, so on a second
    /// call the !playerDead checks skip the Human branches.
    /// </summary>
    public void playerDeadProtocol()
    {
        if(rootMoAnim!=null && rootMoAnim.playerMode == RootMotionCharacter.PlayerMode.GamePlay)
        {

            camRotation.SetActive(true);
   
            // Turns the camera rotation object 2 degrees about its y axis on each call.
            camRotation.transform.Rotate(0.0f, 2.0f, 0.0f);

            levControl.launchGameOverMenu();

         }
        if(headShot && enemyMode == EnemyMode.Human)
        {
            if(!this.GetComponent<Animation>().IsPlaying("death_from_front_headshot") && !playerDead)  
            {
                rootMoAnim.headShotDead(); 
                // Scores only while deadflag is still false, as on the countdown path; scor then
                // sets it.
                if(!deadflag && rootMoAnim.playerMode!=RootMotionCharacter.PlayerMode.GamePlay) 
                {
                    scor();
                    levelControlSC.enKillSolderNum++;
                Destroy(gameObject, 2.5f); 
                 }
                 
            }
        }
        else if(enemyMode == EnemyMode.Human)
        {
            if(!this.GetComponent<Animation>().IsPlaying("death_from_the_front") && !playerDead)  
            {
            rootMoAnim.bodyShotDead(); 
                // Unlike the headshot branch, scoring here needs deadflag already set, as it is on
                // the health path.
                if(deadflag && rootMoAnim.playerMode!=RootMotionCharacter.PlayerMode.GamePlay)
                {
                    scor();
                    levelControlSC.enKillSolderNum++;
                Destroy(gameObject, 2.5f); 
                }
            }
            
        }
        else if(enemyMode == EnemyMode.Zombie && deadflag)
        {
            deadAn();
            scor();
            levelControlSC.enKillSolderNum++;
            Destroy(gameObject, 1.5f); 
            // FromToRotation(up, up) is the identity rotation, so the effect spawns unrotated.
            Instantiate(sfxObj ,transform.position,Quaternion.FromToRotation(Vector3.up,Vector3.up));
        }

        playerDead = true;
    }

    public void hitAn()
    {
        enemyRootAnim.hitAnim();
    }

    /// <summary>
    /// totalScore.text must parse as an integer. Example: a total of 12000 plus a roll of 5000
    /// (range 4500 to 5499) shows +5000 and 17000; highScore reads 0 when unset.
    /// </summary>
    public void scor () {
        deadflag = true;
        int randScore = Random.Range(4500,5500);
        int newScore = int.Parse(totalScore.text) + randScore;

        score.text = "+" + (randScore);
        totalScore.text = string.Empty + newScore;
        
        PlayerPrefs.SetInt("curScore", newScore);

        if(PlayerPrefs.GetInt("highScore") < PlayerPrefs.GetInt("curScore"))
        {
            PlayerPrefs.SetInt("highScore", PlayerPrefs.GetInt("curScore"));
        }
        score.GetComponent<AudioSource>().Play();

        ta.ResetToBeginning();

        tp.ResetToBeginning();

        ts.ResetToBeginning();
        
            ta.enabled = true;

            tp.enabled = true;

            ts.enabled = true;

    }

    public void deadAn()
    {
           enemyRootAnim.deadAnim();
    }

    /// <summary>
    /// Scales the amount by timeScale squared, then routes it: a zombie takes it whole with no UI,
    /// a GamePlay player takes half and updates the UI, and a Human enemy takes it whole. Example:
    /// -20 at timeScale 0.5 becomes -5, so the player loses 2.5.
    /// </summary>
    public void addSubHealth( float tempHealth) {

        tempHealth = tempHealth * Time.timeScale * Time.timeScale;
        if(enemyMode == EnemyMode.Zombie)
        {
            currHealth+=tempHealth;
        }
        else if(rootMoAnim.playerMode == RootMotionCharacter.PlayerMode.GamePlay )
        {
        currHealth+=tempHealth/2;
        healthBar.value = currHealth/100;
        healthState.text = string.Empty+ (int)currHealth;
        // The hurt overlay grows as health drops: at 40 health its alpha is 0.6.
        hurtUI.alpha = 1.0f -(currHealth/100);
        }
        else if( enemyMode == EnemyMode.Human)
        {
        currHealth+=tempHealth;
        }
    }

    public bool countDown = true;
}
