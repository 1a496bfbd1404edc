/*
 * Runs a level scene. Start prepares sprites, animations and looping tweens, then a
 * self-restarting coroutine counts elapsed seconds once per second while
 * GameManager.Instance.check2 is false. The count chooses the stars and score shown, saves the
 * best score to PlayerPrefs, and writes the time to GameManager and a text mesh. At 70 seconds it
 * slides in the game-over menu and sets check1 and check2, which ends the count and, through
 * check1, stops other scripts. Button callbacks load scenes by index or play a knockout sequence
 * for the Lion and Panda objects.
 */
using UnityEngine;
using System.Collections;

public class Level2 : MonoBehaviour {
	public float startTime; 
	public float restSeconds ;
	private float roundedRestSeconds ;
	private float displaySeconds ;
	private float displayMinutes;
	public float countDownSeconds;

	public void Awake () { 
		startTime = 0;
	}
	// Use this for initialization
	void Start () {
		// Raising the sorting order draws these particles above renderers with lower orders.
		GameObject.Find("KillingParticles3").particleSystem.renderer.sortingOrder=100;
		GameObject.Find("KillingParticles4").particleSystem.renderer.sortingOrder=100;
		GameObject.Find("TrainSmoke").particleSystem.renderer.sortingOrder=60;
		// Zero scale hides the stars until the timer reveals them.
		GameObject.Find("GoldenStar").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("GoldenStar1").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("GoldenStar2").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("Panda").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Lion").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Engine").transform.localPosition=new Vector2(1.407674f,-1.78526f);
		// Track pieces start bobbing after a 4 second delay, taking 1 second each way in
		// ping-pong.
		iTween.MoveTo(GameObject.Find("Track12"),iTween.Hash("y",-2.57f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",4));
		iTween.MoveTo(GameObject.Find("Clouds"),iTween.Hash("x",37.86097f,"time",40,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("Clouds1"),iTween.Hash("x",37.86097f,"time",40,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("Track13"),iTween.Hash("y",-2.57f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",4));
		iTween.MoveTo(GameObject.Find("Cloud1"),iTween.Hash("x",37.86097f,"time",50,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// Clearing check1 lets the vehicle roll from rest on slopes and lets the camera follow the
		// engine.
		GameManager.Instance.check1 = false;

		ShowAds.Instance.InitializeAdmobInterstitial ();
		StartCoroutine(timerAction());
	
	}

	/// <summary>
	/// Each pass waits 1 second and ends by starting a fresh copy of itself, giving a one-second
	/// tick for as long as this component runs.
	/// </summary>
	IEnumerator  timerAction(){  
		yield return new WaitForSeconds(1.0f);   
		// When check2 is true the round is over; the tick keeps running but only clears the clock
		// text.
		if (GameManager.Instance.check2 == false)
		{
			restSeconds += 1;
			// From 60 to 69 seconds only a log line is printed. At 70 the game-over menu moves to
			// the camera position over 0.5 s.
			if(restSeconds>=60 && restSeconds<70)
			{
				print("One Minute Left");
			}
			else if(restSeconds>=70)
			{
				var pos = GameObject.Find("tk2dCamera0").transform.position;
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x,"y",pos.y,"time",0.5f,"easeType",iTween.EaseType.easeOutBounce));
				GameManager.Instance.check1 = true;
				GameManager.Instance.check2 = true;
				//Things to do at the end of countdown
				print("Time is Over");
			}        
			// Score bands by elapsed time: 40 or more shows two stars and 50; above 20 and below
			// 40 shows one star and 30; 20 or less shows one star and 80. The second branch's
			// bound of 60 has no effect, because values of 40 and above are caught first.
			if(restSeconds>=40)
			{
				GameObject.Find("GoldenStar").transform.localScale = new Vector3(1,1,1);
				GameObject.Find("GoldenStar1").transform.localScale = new Vector3(1,1,1);
				GameObject.Find("Scorenumber").GetComponent<tk2dTextMesh>().text = "50";
				
				// PlayerPrefs.GetFloat returns 0 for a missing key, so the first run stores the
				// band's score. Later runs overwrite it unless the stored value is higher.
				float bestScore  = PlayerPrefs.GetFloat("score1");
				if(bestScore<=50){
					PlayerPrefs.SetFloat("score1",50);
				}
				// These keys are rewritten on every tick once 40 seconds have passed.
				PlayerPrefs.SetFloat("second40",restSeconds);	
				PlayerPrefs.SetFloat("level2Unlock",40);	
			}
			else if(restSeconds<= 60 && restSeconds > 20)
			{
				GameObject.Find("GoldenStar").transform.localScale = new Vector3(1,1,1);
				GameObject.Find("Scorenumber").GetComponent<tk2dTextMesh>().text = "30";
			
				float bestScore  = PlayerPrefs.GetFloat("score1");
				if(bestScore<=30){
					PlayerPrefs.SetFloat("score1",30);
				}
			}
			else if(restSeconds<= 20)
			{
				GameObject.Find("GoldenStar").transform.localScale = new Vector3(1,1,1);
				GameObject.Find("Scorenumber").GetComponent<tk2dTextMesh>().text = "80";
				float bestScore  = PlayerPrefs.GetFloat("score1");
				if(bestScore<=80){
					PlayerPrefs.SetFloat("score1",80);
				}
			}
			// restSeconds only ever grows by whole seconds, so the ceiling leaves it unchanged.
			// The seconds field wraps at 60, so 75 shows 15.
			roundedRestSeconds = Mathf.CeilToInt(restSeconds);
			displaySeconds = roundedRestSeconds % 60;
			displayMinutes = roundedRestSeconds / 120;
		GameManager.Instance.minuts = displayMinutes;
		GameManager.Instance.second = displaySeconds;
			// Both fields are padded to two digits, as in 01:05.
			string countdown = string.Format("{0:00}:{1:00}",displayMinutes,displaySeconds);
			GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = countdown;
		}
		else
		{
			GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = string.Empty;
		}
		StartCoroutine(timerAction());
	}

	


	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Prepares the interstitial ad, hides the button and loads build index 0.
	/// </summary>
	void Home_buttonBtnAction () {
		ShowAds.Instance.InitializeAdmobInterstitial ();
		GameObject.Find("Home_button").transform.localScale = new Vector3(0,0,0);
	Application.LoadLevel(0);

}



	void Next_ButtonBtnAction () {
		Application.LoadLevel(5);
}
	void Replay_buttonBtnAction () {


		// Clearing check2 before reloading lets the timer count again; the new scene's Start
		// clears check1.
		GameManager.Instance.check2 = false;
		GameObject.Find("Replay_button").transform.localScale = new Vector3(0,0,0);
		Application.LoadLevel(2);
		
	}
	void LionBtnAction () {
		GameObject.Find("Lion").GetComponent<tk2dSpriteAnimator>().Stop();
		// The spin loops until Deadlion hides the Lion 1.8 s later.
		iTween.RotateTo(GameObject.Find("Lion"),iTween.Hash("y",-4.636065f,"z",90.50555,"looptype",iTween.LoopType.loop,"speed",50.5f,"easeType",iTween.EaseType.linear));
 		GameObject.Find("Lion").transform.localPosition =new Vector2(-0.190733f,-2.486674f);
		StartCoroutine(Deadlion());
		
	}
	/// <summary>
	/// After the delay, plays the Lion's particles, disables its matching box collider and hides it
	/// by zero scale.
	/// </summary>
	IEnumerator Deadlion(){
		yield return new WaitForSeconds(1.8f);
		GameObject.Find("KillingParticles4").particleSystem.Play();
		GameObject.Find("Boxcollider2").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("Lion").transform.localScale = new Vector3(0,0,0);
		
	}

		
	void PandaBtnAction () {
		
		GameObject.Find("Panda").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.RotateTo(GameObject.Find("Panda"),iTween.Hash("y",-4.636065f,"z",90.50555,"looptype",iTween.LoopType.loop,"speed",50.5f,"easeType",iTween.EaseType.linear));	
		GameObject.Find("Panda").transform.localPosition =new Vector2(-0.669838f,-2.486674f);
		StartCoroutine(Deadpanda());
		
	}
	/// <summary>
	/// Same sequence for the Panda, using its own particles and collider.
	/// </summary>
	IEnumerator Deadpanda(){
		yield return new WaitForSeconds(1.8f);
		GameObject.Find("KillingParticles3").particleSystem.Play();
		GameObject.Find("BoxCollider3").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("Panda").transform.localScale = new Vector3(0,0,0);
		
	}


}
