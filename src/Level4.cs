/*
 * Runs a scrolling level. Start records the x positions of BG, BG2 and BG4, plays the idle
 * animations, hides Greenlight, sets the particle draw order, and launches a blinking-bubble loop
 * and a one-second timer loop. Each frame, Update leapfrogs the backgrounds ahead of the camera,
 * using and refreshing the stored positions, and brings back their children along with Lion and
 * Panda. It also reloads scene 4 if the Engine drops below y -3. The timer counts up while
 * GameManager.Instance.check2 is false and has no game-over of its own.
 */
using UnityEngine;
using System.Collections;

public class Level4 : MonoBehaviour {
	/// <summary>
	/// World x of BG, BG2 and BG4. Each jump in Update lands 57.38 units past these values, and
	/// each jump block refreshes the other block's values so the next jump is measured from where
	/// the backgrounds now stand.
	/// </summary>
	public float pos;
	public float pos1;
	public float pos2;
	public float startTime;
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
		pos = GameObject.Find ("BG").transform.position.x;
		pos1=GameObject.Find ("BG2").transform.position.x;
		pos2 = GameObject.Find ("BG4").transform.position.x;
        GameObject.Find("Panda").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("Lion").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Greenlight").transform.localScale=new Vector3(0,0,0);
        GameObject.Find("KillingParticles3").particleSystem.renderer.sortingOrder=100;
        GameObject.Find("KillingParticles4").particleSystem.renderer.sortingOrder=100;
        GameObject.Find("TrainSmoke").particleSystem.renderer.sortingOrder=60;
       
		StartCoroutine (bubbles ());

        ShowAds.Instance.InitializeAdmobInterstitial();
        StartCoroutine(timerAction());
	}
	/// <summary>
	/// Bubles1 stays visible for one second and hidden for one, and the coroutine restarts itself
	/// so the blink lasts as long as this component.
	/// </summary>
	IEnumerator bubbles()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("Bubles1").transform.localScale=new Vector3(0,0,0);

		yield return new WaitForSeconds(1f);
		GameObject.Find("Bubles1").transform.localScale=new Vector3(1,1,1);
		StartCoroutine (bubbles ());
	}
    
    IEnumerator timerAction()
    {
        yield return new WaitForSeconds(1);
        if(!GameManager.Instance.check2)
        {
            restSeconds ++;
        // roundedRestSeconds only updates below 60, so from restSeconds 60 on it stays at 59 and
        // the clock reads 00:59 (59 / 120 rounds to 00) while restSeconds keeps climbing.
        if(restSeconds >= 60)
        {
          
            print("One Minute Left");
               
        }
        else 
        {
            roundedRestSeconds = Mathf.CeilToInt(restSeconds);
        }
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
		// When the camera passes BG4, BG and BG2 jump 57.38 units past their stored positions and
		// BG's first 50 children are reset, once: the jump puts BG ahead of BG4. BG must have at
		// least 50 children or GetChild throws.
		if (GameObject.Find ("tk2dCamera0").transform.localPosition .x> GameObject.Find ("BG4").transform.localPosition.x && GameObject.Find ("BG").transform.localPosition.x < GameObject.Find ("BG4").transform.localPosition.x) {
			Debug.Log ("bG2 show");
			GameObject.Find ("BG2").transform.localPosition = new Vector3(pos1 +57.38f,2.15f,transform.position.z );
			GameObject.Find ("BG").transform.localPosition = new Vector3(pos + 57.38f,transform.position.y,transform.position.z );
			pos2 = GameObject.Find ("BG4").transform.position.x;
			for(int i=0;i<50;i++){
				GameObject.Find ("BG").transform.GetChild(i).localScale =new Vector3(1,1,1);
				GameObject.Find ("BG").transform.GetChild(i).GetComponent<CircleCollider2D>().enabled = true;
				// These run on every pass through the loop, which brings the Lion and its collider
				// back once each time BG wraps.
				GameObject.Find ("Boxcollider2").GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find ("Lion").transform.localScale =new Vector3(1,1,1);

			}
		}
		// Second half of the leapfrog. Once the camera has passed both BG4 and the moved BG, BG4
		// jumps 57.38 past its stored x, and pos and pos1 are refreshed from the current spots of
		// BG and BG2. For example, with pos2 at 20, BG4 lands at x 77.38. BG4 must have at least
		// 31 children.
		if (GameObject.Find ("tk2dCamera0").transform.localPosition .x> GameObject.Find ("BG4").transform.localPosition.x) {
			if (GameObject.Find ("tk2dCamera0").transform.localPosition.x > GameObject.Find ("BG").transform.localPosition.x) {
				Debug.Log ("bG3 show");
				GameObject.Find ("BG4").transform.localPosition = new Vector3(pos2 +57.38f,0.6795514f,transform.position.z );
				pos = GameObject.Find ("BG").transform.position.x;
				pos1 = GameObject.Find ("BG2").transform.position.x;
				for(int i=0;i<31;i++){
					GameObject.Find ("BG4").transform.GetChild(i).localScale =new Vector3(1,1,1);
					GameObject.Find ("BG4").transform.GetChild(i).GetComponent<CircleCollider2D>().enabled = true;
					// These repeat for every child and bring Panda and its collider back each time
					// BG4 wraps.
					GameObject.Find ("BoxCollider3").GetComponent<BoxCollider2D>().enabled = true;
					GameObject.Find ("Panda").transform.localScale =new Vector3(1,1,1);
				}
			}
		}

		// Falling below y -3 restarts the level by reloading scene 4, the same index Replay loads.
		if (GameObject.Find ("Engine").transform.localPosition.y < -3) {
			Application.LoadLevel (4);
		}
		
	}

	void Replay_buttonBtnAction()
	{
        // Clears the game-over flag so the reloaded timer counts.
        GameManager.Instance.check2 = false;
        Application.LoadLevel (4);

	}

	void Home_buttonBtnAction()
	{

        ShowAds.Instance.InitializeAdmobInterstitial();
        Application.LoadLevel (0);
	}

	void LionBtnAction()
	{
		// Unlike in Level3, the lion only stops and spins here and is not moved; Deadlion removes
		// it 1.8 seconds later.
		GameObject.Find("Lion").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.RotateTo(GameObject.Find("Lion"), iTween.Hash("y",-2.636065f,"z",90.50555,"looptype",iTween.LoopType.loop,"speed",50.5f,"easeType",iTween.EaseType.linear));
		StartCoroutine(Deadlion());

	}
	
    IEnumerator Deadlion()
	{
		yield return new WaitForSeconds(1.8f);
		GameObject.Find("KillingParticles4").particleSystem.Play();
        GameObject.Find("Boxcollider2").GetComponent<BoxCollider2D>().enabled = false;
         GameObject.Find("Lion").transform.localScale = new Vector3(0,0,0);
	}
	
	
	void PandaBtnAction()
	{
		GameObject.Find("Panda").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.RotateTo(GameObject.Find("Panda"), iTween.Hash("y",-4.636065f,"z",90.50555,"looptype",iTween.LoopType.loop,"speed",50.5f,"easeType",iTween.EaseType.linear));
		StartCoroutine(Deadpanda());
	}
	
    IEnumerator Deadpanda()
	{
		yield return new WaitForSeconds(1.8f);
		GameObject.Find("KillingParticles3").particleSystem.Play();
        GameObject.Find("BoxCollider3").GetComponent<BoxCollider2D>().enabled = false;
         GameObject.Find("Panda").transform.localScale = new Vector3(0,0,0);
	}


}
