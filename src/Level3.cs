/*
 * Runs one timed level. Start sets the particle draw order, starts the idle animations, hides the
 * stars and starts the looping iTween motions. It then launches a timer coroutine that ticks once
 * a second and re-queues itself. While GameManager.Instance.check2 is false, each tick counts up,
 * awards stars and a score, keeps the best score under "score3" in PlayerPrefs, and writes the
 * clock to the Number text and to GameManager. At 80 ticks it slides the game-over menu onto the
 * camera and sets check1 and check2, which freezes counting until a replay or level button clears
 * check2. Each animal button spins its animal, and 1.8 seconds later bursts particles, disables
 * its collider and hides it.
 */
using UnityEngine;
using System.Collections;

public class Level3 : MonoBehaviour
{
	public float startTime;
	/// <summary>
	/// Counts up by one each tick despite its name. It starts from its serialized value and drives
	/// the game-over, star and score thresholds.
	/// </summary>
	public float restSeconds;
	private float roundedRestSeconds;
	private float displaySeconds;
	private float displayMinutes;
	public float countDownSeconds;
  	public void Awake()
	{
		startTime = 0;
        
    }
    
	void Start () 
	{
        // A higher sortingOrder draws on top, so the three kill bursts at 100 render above the
        // smoke at 60 and above any sprite with a lower order.
        GameObject.Find("TrainSmoke").particleSystem.renderer.sortingOrder=60;
        GameObject.Find("KillingParticles1").particleSystem.renderer.sortingOrder=100;
        GameObject.Find("KillingParticles2").particleSystem.renderer.sortingOrder=100;
        GameObject.Find("KillingParticles3").particleSystem.renderer.sortingOrder=100;
       
        GameObject.Find("Panda").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("Lion").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("Animal").GetComponent<tk2dSpriteAnimator>().Play();


        // Zero scale hides the stars while they stay active, so the timer's GameObject.Find calls
        // can still reach them and later set them back to scale 1.
        GameObject.Find("GoldenStar").transform.localScale =new Vector3(0,0,0);
        GameObject.Find("GoldenStar1").transform.localScale =new Vector3(0,0,0);
        GameObject.Find("GoldenStar2").transform.localScale =new Vector3(0,0,0);
        GameObject.Find("Engine").transform.localPosition =new Vector2(1.013708f,-1.78526f);
           
        // The tracks bob on y in ping-pong after a 4 second delay, and the clouds drift to x 37.86
        // over 50 seconds and back, forever.
        iTween.MoveTo(GameObject.Find("Track12"),iTween.Hash("y",-2.57f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",4));
		iTween.MoveTo(GameObject.Find("Clouds"),iTween.Hash("x",37.86097f,"time",50f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("Clouds1"),iTween.Hash("x",37.86097f,"time",50f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("Track13"),iTween.Hash("y",-2.57f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",4));
		iTween.MoveTo(GameObject.Find("Cloud1"),iTween.Hash("x",37.86097f,"time",50f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

        ShowAds.Instance.InitializeAdmobInterstitial();
        StartCoroutine(timerAction());
	}
    
    /// <summary>
    /// Each run waits one second, does one tick and then starts a fresh copy of itself, so ticking
    /// goes on for the life of this component, even while check2 is set.
    /// </summary>
    IEnumerator timerAction()
    {
        yield return new WaitForSeconds(1);
        // Once the game-over branch below sets check2, counting pauses and the clock is blanked.
        // The Replay and Level buttons clear check2 before loading a scene.
        if(!GameManager.Instance.check2)
        {
            restSeconds ++;
        // Ticks 60 to 79 only log. Tick 80 shows game over, and because that sets check2 the count
        // stops there.
        if(restSeconds >= 60 && restSeconds < 80)
        {
          
            print("One Minute Left");
               
        }
        else if(restSeconds >=80)
        {
            // The menu is tweened to the camera's x and y over half a second and keeps its own z.
            Vector3 pos=GameObject.Find("tk2dCamera0").transform.position;
            iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x,"y",pos.y,"time",.5f,"easeType",iTween.EaseType.easeOutBounce));
            GameManager.Instance.check1 = true;
            GameManager.Instance.check2 = true; 
            print("Time is Over");
               
        }
        // The branches are tested in order. At 40 or more the player gets two stars and 50;
        // anything lower falls to the next branch, which gives one star and 40.
        if(restSeconds >= 40)
        {
           	GameObject.Find("GoldenStar").transform.localScale =new Vector3(1,1,1);
           	GameObject.Find("GoldenStar1").transform.localScale =new Vector3(1,1,1);
            GameObject.Find("Scorenumber").GetComponent<tk2dTextMesh>().text="50";
            float bestScore=PlayerPrefs.GetFloat("score3");
            // GetFloat returns 0 for a missing key, so the first play always writes a score. After
            // that, score3 only rises or stays the same.
            if(bestScore<=50)
            {
                PlayerPrefs.SetFloat("score3",50);
            }

        }
        else if(restSeconds <= 60)
        {
			GameObject.Find("GoldenStar").transform.localScale =new Vector3(1,1,1);
			GameObject.Find("Scorenumber").GetComponent<tk2dTextMesh>().text="40";
            PlayerPrefs.SetFloat("second60",restSeconds);
            // With restSeconds starting at 0, the first tick (1) lands in this branch, so
            // level3Unlock becomes 60 at once. That is the threshold Levelselection checks before
            // enabling Level4_Button.
            PlayerPrefs.SetFloat("level3Unlock",60);
            float bestScore=PlayerPrefs.GetFloat("score3");
            if(bestScore<=40)
            {
                PlayerPrefs.SetFloat("score3",40);
            }

        }
        else if(restSeconds >=70)
        {
        
			GameObject.Find("GoldenStar").transform.localScale =new Vector3(1,1,1);
			GameObject.Find("Scorenumber").GetComponent<tk2dTextMesh>().text="20";
            float bestScore=PlayerPrefs.GetFloat("score3");
            if(bestScore<=20)
            {
                PlayerPrefs.SetFloat("score3",20);
            }
            
        }
		// Worked example: restSeconds 45 gives displaySeconds 45 and displayMinutes 0.375, which
		// the {0:00} format rounds to 00, so the clock and GameManager show 00:45.
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		displaySeconds = roundedRestSeconds % 60;
		displayMinutes = roundedRestSeconds / 120;
        GameManager.Instance.minuts = displayMinutes;
        GameManager.Instance.second = displaySeconds;
		string countdown = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
		GameObject.Find("Number").GetComponent<tk2dTextMesh>().text =countdown;
        }
        else
        {
            GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = string.Empty;
        }
        StartCoroutine(timerAction());
    }
	void Update()
	{
	}

	void Home_buttonBtnAction()
	{
     
        ShowAds.Instance.InitializeAdmobInterstitial();
        GameObject.Find("Home_button").transform.localScale =new Vector3(0,0,0);
        Application.LoadLevel(0);
	}

    void Next_ButtonBtnAction()
    {
     
        Application.LoadLevel(5);
    }


     void Replay_buttonBtnAction()
	{
        // The game-over flag is cleared first so the reloaded level's timer counts again.
        GameManager.Instance.check2 = false;
        GameObject.Find("Replay_button").transform.localScale =new Vector3(0,0,0);
        Application.LoadLevel(3);
          
	}

    /// <summary>
    /// Stops the idle animation, starts an endless spin, moves the lion to a fixed spot, and leaves
    /// Deadlion to finish it 1.8 seconds later. Panda and Animal follow the same pattern with their
    /// own particles and colliders.
    /// </summary>
    void LionBtnAction()
    {
        GameObject.Find("Lion").GetComponent<tk2dSpriteAnimator>().Stop();
        iTween.RotateTo(GameObject.Find("Lion"), iTween.Hash("y",-4.636065f,"z",90.50555,"looptype",iTween.LoopType.loop,"speed",50.5f,"easeType",iTween.EaseType.linear));
        GameObject.Find("Lion").transform.localPosition =new Vector2(-0.190733f, -2.486674f);
        StartCoroutine(Deadlion());
    }

     /// <summary>
     /// Disabling the collider and scaling to zero take the lion out of play while it stays active
     /// and findable by name.
     /// </summary>
     IEnumerator Deadlion()
    {
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("KillingParticles1").particleSystem.Play();
        GameObject.Find("Boxcollider2").GetComponent<BoxCollider2D>().enabled = false;
         GameObject.Find("Lion").transform.localScale = new Vector3(0,0,0);
    }


    void PandaBtnAction()
    {
        GameObject.Find("Panda").GetComponent<tk2dSpriteAnimator>().Stop();
        iTween.RotateTo(GameObject.Find("Panda"), iTween.Hash("y",-4.636065f,"z",90.50555,"looptype",iTween.LoopType.loop,"speed",50.5f,"easeType",iTween.EaseType.linear));
        GameObject.Find("Panda").transform.localPosition =new Vector2(-0.669838f, -2.486674f);
        StartCoroutine(Deadpanda());
    }

     IEnumerator Deadpanda()
    {
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("KillingParticles2").particleSystem.Play();
        GameObject.Find("BoxCollider3").GetComponent<BoxCollider2D>().enabled = false;
         GameObject.Find("Panda").transform.localScale = new Vector3(0,0,0);
    }

    void AnimalBtnAction()
    {
        GameObject.Find("Animal").GetComponent<tk2dSpriteAnimator>().Stop();
        // Animal spins about y -2.64 rather than -4.64 and is placed at the same spot as Panda.
        iTween.RotateTo(GameObject.Find("Animal"), iTween.Hash("y",-2.636065f,"z",90.50555,"looptype",iTween.LoopType.loop,"speed",50.5f,"easeType",iTween.EaseType.linear));
        GameObject.Find("Animal").transform.localPosition =new Vector2(-0.669838f, -2.486674f);
         StartCoroutine(Deadanimal());
        
        }

      IEnumerator Deadanimal()
    {
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("KillingParticles3").particleSystem.Play();
        GameObject.Find("BoxCollider10").GetComponent<BoxCollider2D>().enabled = false;
         GameObject.Find("Animal").transform.localScale = new Vector3(0,0,0);
    }

}
