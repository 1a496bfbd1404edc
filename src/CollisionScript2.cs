/*
 * Ends a level when the object carrying this script enters certain triggers, and counts coins it
 * collects. OnTriggerEnter2D matches the other collider by name or tag and reads red-light scales,
 * and in most branches the game-over routine runs: the game-over menu tweens to the camera, the
 * four control buttons are disabled, Engine's Car1 or Car2 train() is called, shared flags on
 * GameManager are set and an ad is shown. Branches also depend on the loaded level name, so the
 * same collider can act differently in Level3 and Level4. The coin counter feeds the score shown
 * in the Level4 game-over branches.
 */
using UnityEngine;

public class CollisionScript2 : MonoBehaviour {
	/// <summary>
	/// Number of coins collected by this instance. It starts at 0, is raised only in the coins
	/// branch and is never reset here. The Level4 game-over branches save it under "PlayerDeath1"
	/// and show it as the score.
	/// </summary>
	int counter;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Alternates between two ad networks across calls, using the shared GameManager.togleAds
	/// counter as the toggle.
	/// </summary>
	void showAd1()
	{
		// The counter is raised before the parity test. For example, 3 becomes 4, which is even,
		// so Chartboost is shown; the next call gives 5, which is odd, so an AdMob interstitial is
		// shown.
		GameManager.Instance.togleAds++;
		
		if(GameManager.Instance.togleAds % 2 ==0)
		{
			
			ShowAds.Instance.ShowChartboost();
			
		}
		else
		{
			ShowAds.Instance.ShowAdmobInterstitial();
		}
	}
	
	
	/// <summary>
	/// Unity calls this when another 2D collider enters this object's trigger. One of the two
	/// objects needs a Rigidbody2D for that to happen. The blocks below are separate if statements,
	/// not else-if, so an object tagged Player also runs any name-matched block whose name it
	/// carries.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
		
	{
		Debug.Log("Trigger "+other.gameObject.name);
		// GameObject.Find returns only active objects, so "redlight" and every object found in the
		// branch must exist and be active. Otherwise the chained .transform or GetComponent call
		// throws, and the handler stops partway.
		if(other.gameObject.name == "BoxCollider5")
		{
			// A red light whose x scale is exactly 0 counts as off, so the train passes and
			// nothing else in this block runs. Any other scale, even a tiny one, leads to the stop
			// branch.
			if(GameObject.Find("redlight").transform.localScale.x == 0)
			{
				Debug.Log("train continued");
				
			}
			
			else
			{
				
				// Level3 and Level4 take different game-over steps. In any other level neither
				// inner block matches, and only check1 is set below.
				if(Application.loadedLevelName == "Level3")
				{
					Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
					// Unity's Destroy takes effect at the end of the frame, so the rest of this
					// handler still runs after the collider's object is queued for removal.
					Destroy(other.gameObject);
					// The game-over menu is moved to the camera's x and y over 0.5 seconds with a
					// bouncing ease, so it appears in view.
					iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
					iTween.EaseType.easeOutBounce));
					// Disabling these four tk2dButton components stops the player from using the
					// controls once the level has ended.
					GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
					GameManager.Instance.check2 = true;
					GameObject.Find("Engine").GetComponent<Car1>().train ();
					showAd1();
				}
				
				
				
				// The Level4 branch destroys this object instead of the collider, and it also
				// fills in the score, count and time shown on the game-over menu.
				if(Application.loadedLevelName == "Level4")
				{
					Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
					// This queues the object that carries this script, and so this script, for
					// removal. The code after it still runs in this call, because Destroy is
					// deferred.
					Destroy(gameObject);
					iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
					iTween.EaseType.easeOutBounce));
					
					// The coin count is saved and then read straight back to set the GameoverScore
					// text, so the shown score matches what was stored.
					PlayerPrefs.SetInt("PlayerDeath1",counter);
					GameObject.Find("GameoverScore").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeath1").ToString();
					showAd1();
					
					// The Number text shows the value stored under "PlayerDeaths"; the write
					// stores the value it has just read.
					PlayerPrefs.SetInt("PlayerDeaths",PlayerPrefs.GetInt("PlayerDeaths"));
					GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeaths").ToString();
					
					// Each part is padded to two digits: minuts 2 and second 5 give "02:05".
					// Values of 100 or more print all their digits, for example "125".
					string niceTime = string.Format("{0:00}:{1:00}",GameManager.Instance.minuts, GameManager.Instance.second );
					GameObject.Find("GameoverTime").GetComponent<tk2dTextMesh>().text = niceTime;
					
					GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
					
					
					GameManager.Instance.check2 = true;
					
					
				}
				
				
				// This runs for every level once the red light is not off, including levels that
				// match neither inner block.
				Debug.Log("train stopped");
				GameManager.Instance.check1 = true;
			}
			
		}
		
		
		// This block matches the other object's tag, not its name, so it can run together with one
		// of the name-matched blocks.
		if(other.gameObject.tag == "Player")
		{
			if(Application.loadedLevelName == "Level3")
			{
				// In Level3, Car2.train() is called before the cleanup and Car1.train() after it,
				// so both components on Engine are triggered.
				GameObject.Find("Engine").GetComponent<Car2>().train ();
				
				
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				Destroy(other.gameObject);
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				
				GameManager.Instance.check2 = true;
				GameManager.Instance.check1 = true;
				
				
				GameObject.Find("Engine").GetComponent<Car1>().train ();
				showAd1();
				
			}
			
			else
			{
				// In every level other than Level3, this object is destroyed and the tweens on the
				// four named scene objects are stopped, instead of calling Car1.
				GameObject.Find("Engine").GetComponent<Car2>().train ();
				
				
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				Destroy(gameObject);
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				// iTween.Stop halts the tweens running on each named object, freezing their motion
				// when the level ends.
				iTween.Stop(GameObject.Find("Circle1"));
				iTween.Stop(GameObject.Find("AirBalloon1"));
				iTween.Stop(GameObject.Find("Track12"));
				iTween.Stop(GameObject.Find("Circle"));
				
				GameManager.Instance.check1 = true;
				
				Destroy(other.gameObject);
				showAd1();
				
			}
		}
		
		
		// The name is matched case-sensitively, so "Boxcollider2" and "BoxCollider3" are matched
		// as distinct spellings.
		if(other.gameObject.name == "Boxcollider2")
		{
			// Only Level3 and Level4 are handled here, through else-if. In any other level, only
			// the log and check1 below run.
			if(Application.loadedLevelName == "Level3")
			{
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				Destroy(gameObject);
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				
				GameManager.Instance.check2 = true;
				GameManager.Instance.check1 = true;
				
				GameObject.Find("Engine").GetComponent<Car1>().train ();
				showAd1();
				
			}
			
			else if(Application.loadedLevelName == "Level4")
			{
				
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				Destroy(gameObject);
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				
				// In this branch the ad is requested before the score and time texts are filled
				// in, unlike the earlier Level4 branch.
				showAd1();
				
				PlayerPrefs.SetInt("PlayerDeath1",counter);
				GameObject.Find("GameoverScore").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeath1").ToString();
				
				PlayerPrefs.SetInt("PlayerDeaths",PlayerPrefs.GetInt("PlayerDeaths"));
				GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeaths").ToString();
				
				string niceTime = string.Format("{0:00}:{1:00}",GameManager.Instance.minuts, GameManager.Instance.second );
				GameObject.Find("GameoverTime").GetComponent<tk2dTextMesh>().text = niceTime;
				
				
				
				
				GameManager.Instance.check2 = true;
				GameManager.Instance.check1 = true;
				
			}
			
			Debug.Log("destroy med");
			GameManager.Instance.check1 = true;
			
		}
		
		// The collider is destroyed before the level is checked, so it is removed whatever the
		// level, and check1 is still set at the end of the block.
		if(other.gameObject.name == "BoxCollider3")
		{
			Destroy(other.gameObject);
			if(Application.loadedLevelName == "Level3")
			{
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				Destroy(other.gameObject);
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				iTween.Stop(GameObject.Find("Circle1"));
				iTween.Stop(GameObject.Find("AirBalloon1"));
				iTween.Stop(GameObject.Find("Track12"));
				iTween.Stop(GameObject.Find("Circle"));
				Debug.Log("destroy med");
				
				GameManager.Instance.check2 = true;
				GameManager.Instance.check1 = true;
				
				GameObject.Find("Engine").GetComponent<Car1>().train ();
				showAd1();
				
			}
			// This is an independent if, not else-if, but the level name cannot be both Level3 and
			// Level4 in one call, so at most one branch runs.
			if(Application.loadedLevelName == "Level4")
			{
				
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				Destroy(gameObject);
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				
				PlayerPrefs.SetInt("PlayerDeath1",counter);
				GameObject.Find("GameoverScore").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeath1").ToString();
				showAd1();
				
				PlayerPrefs.SetInt("PlayerDeaths",PlayerPrefs.GetInt("PlayerDeaths"));
				GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeaths").ToString();
				
				string niceTime = string.Format("{0:00}:{1:00}",GameManager.Instance.minuts, GameManager.Instance.second );
				GameObject.Find("GameoverTime").GetComponent<tk2dTextMesh>().text = niceTime;
				
				
				
				
				GameManager.Instance.check2 = true;
			}
			
			GameManager.Instance.check1 = true;
			
		}
		// The barrier ends the level in every scene, with no level or light test. Only the
		// "Circle" tween is stopped here.
		if(other.gameObject.name == "Barrior1")
		{
			
			
			Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
			Destroy(other.gameObject);
			iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
			iTween.EaseType.easeOutBounce));
			GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("Circle"));
			showAd1();
			
			Destroy(other.gameObject);
			Debug.Log("destroy med");
			GameManager.Instance.check1 = true;
			
			
			GameManager.Instance.check2 = true;
			GameObject.Find("Engine").GetComponent<Car1>().train ();
			
		}
		
		
		
		// This checks "redlight12", a different light from the one BoxCollider5 checks. A zero x
		// scale again lets the train pass.
		if(other.gameObject.name == "BoxCollider4")
		{
			if(GameObject.Find("redlight12").transform.localScale.x == 0)
			{
				Debug.Log("train continued");
				
			}
			
			else
			{
				
				if(Application.loadedLevelName == "Level3")
				{
					Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
					Destroy(other.gameObject);
					iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
					iTween.EaseType.easeOutBounce));
					
					
					GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
					
					showAd1();
					
					Debug.Log("train stopped");
					iTween.Stop(GameObject.Find("Circle1"));
					iTween.Stop(GameObject.Find("AirBalloon1"));
					iTween.Stop(GameObject.Find("Track12"));
					iTween.Stop(GameObject.Find("Circle"));

					GameObject.Find("Engine").GetComponent<Car1>().train ();
					GameManager.Instance.check2 = true;
					GameManager.Instance.check1 = true;
				}
				
				
				// Same Level4 game-over steps as the BoxCollider5 branch, guarded here by
				// "redlight12" instead.
				if(Application.loadedLevelName == "Level4")
				{
					Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
					Destroy(gameObject);
					iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
					iTween.EaseType.easeOutBounce));
					
					PlayerPrefs.SetInt("PlayerDeath1",counter);
					GameObject.Find("GameoverScore").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeath1").ToString();
					showAd1();
					
					PlayerPrefs.SetInt("PlayerDeaths",PlayerPrefs.GetInt("PlayerDeaths"));
					GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeaths").ToString();
					
					string niceTime = string.Format("{0:00}:{1:00}",GameManager.Instance.minuts, GameManager.Instance.second );
					GameObject.Find("GameoverTime").GetComponent<tk2dTextMesh>().text = niceTime;
					
					
					GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
					
					
					GameManager.Instance.check2 = true;
				}
				
				
				
				
				GameManager.Instance.check1 = true;
			}
			
		}
		// A crash that ends the level in every scene. It destroys both this object and the
		// collider, and calls Car2 rather than Car1.
		if(other.gameObject.name == "Boxcollider9")
		{
			Debug.Log("train crash");
			GameObject.Find("Engine").GetComponent<Car2>().train ();
			Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
			Destroy(gameObject);
			iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
			iTween.EaseType.easeOutBounce));
			
			GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
			
			showAd1();
			
			Destroy(other.gameObject);
			
			
			GameManager.Instance.check2 = true;
			GameManager.Instance.check1 = true;
		}
		
		// The only branch that can end the level as a success. With "redlight123" off, the score
		// menu appears instead of the game-over menu.
		if(other.gameObject.name == "BoxCollider7")
		{
			// Success path: the count and time are written to the score menu's texts, and the best
			// score is read from the "score3" float. This object is not destroyed here.
			if(GameObject.Find("redlight123").transform.localScale.x == 0)
			{
				GameObject.Find("Engine").GetComponent<Car2>().train ();
				
				PlayerPrefs.SetInt("PlayerDeaths",PlayerPrefs.GetInt("PlayerDeaths"));
				GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeaths").ToString();
				
				string niceTime = string.Format("{0:00}:{1:00}",GameManager.Instance.minuts, GameManager.Instance.second );
				GameObject.Find("Timenumber").GetComponent<tk2dTextMesh>().text = niceTime;
				
				
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				
				// The score menu is moved into view at the camera with the same half-second bounce
				// used for the game-over menu.
				iTween.MoveTo(GameObject.Find("ScoreMenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				
				// PlayerPrefs.GetFloat returns 0 when "score3" has never been saved, so a first
				// run shows 0 as the best score.
				float score = PlayerPrefs.GetFloat("score3");
				GameObject.Find("BestScore").GetComponent<tk2dTextMesh>().text = score.ToString();
				
				
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				
				
				
				
				
				
				GameManager.Instance.check2 = true;
				GameManager.Instance.check1 = true;
				
				Debug.Log("train continued");
				GameObject.Find("Engine").GetComponent<Car2>().train ();
				Debug.Log("train continued");
				
				// Chartboost is called directly here instead of through showAd1, so togleAds is
				// not raised and the next showAd1 call keeps its alternation.
				ShowAds.Instance.ShowChartboost();
				
			}
			
			else{
				// Red-light failure for this collider: game over, and only the "Circle2" tween is
				// stopped. Only check1 is set, not check2.
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				Destroy(gameObject);
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				
				Debug.Log("train stopped");
				iTween.Stop(GameObject.Find("Circle2"));
				
				showAd1();
				GameManager.Instance.check1 = true;
			}
		}
		
		
		// This collider shares the "redlight123" light with BoxCollider7 but has no success path.
		// With the light off, nothing happens.
		if(other.gameObject.name == "BoxColliderExtra")
		{
			if(GameObject.Find("redlight123").transform.localScale.x == 0)
			{
				
				Debug.Log("Train Continued");
				
			}
			else
			{
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				Destroy(other.gameObject);
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				
				Debug.Log("train stopped");
				GameObject.Find("Engine").GetComponent<Car2>().train ();
				showAd1();
				
				GameManager.Instance.check2 = true;
				GameManager.Instance.check1 = true;
				
			}
		}
		
		
		
		// This light check is the same as BoxCollider4's, but only Level3 has a game-over branch.
		// Other levels only set check1 below.
		if(other.gameObject.name == "BoxCollider8")
		{
			if(GameObject.Find("redlight12").transform.localScale.x == 0)
			{
				Debug.Log("train continued");
				
			}
			
			else
			{
				
				if(Application.loadedLevelName == "Level3")
				{
					Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
					// In this Level3 branch this object is destroyed, while the BoxCollider4
					// Level3 branch destroys the collider instead.
					Destroy(gameObject);
					iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
					iTween.EaseType.easeOutBounce));
					
					GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
					showAd1();
					
					Debug.Log("train stopped");
					iTween.Stop(GameObject.Find("Circle1"));
					iTween.Stop(GameObject.Find("AirBalloon1"));
					iTween.Stop(GameObject.Find("Track12"));
					iTween.Stop(GameObject.Find("Circle"));
					
					
					GameManager.Instance.check2 = true;
					GameManager.Instance.check1 = true;
					
					GameObject.Find("Engine").GetComponent<Car1>().train ();
					
				}
				
				
				GameManager.Instance.check1 = true;
			}
		}
		
		
		// This crash collider has an effect only in Level3. In any other level, entering it does
		// nothing.
		if(other.gameObject.name == "BoxCollider10")
		{
			
			if(Application.loadedLevelName == "Level3")
			{
				Debug.Log("train crash");
				GameObject.Find("Engine").GetComponent<Car1>().train ();
				Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
				Destroy(gameObject);
				iTween.MoveTo(GameObject.Find("Gameovermenu"),iTween.Hash("x",pos.x ,"y", pos.y ,"time", .5f , "easeType",
				iTween.EaseType.easeOutBounce));
				
				GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
				Destroy(other.gameObject);
				
				
				GameManager.Instance.check2 = true;
				GameManager.Instance.check1 = true;
				showAd1();
			}
			
		}
		
		// Coin pickup: raises the count, updates the on-screen counter and plays the coin sound.
		if(other.gameObject.name == "coins")
		{
			
			counter++;
			// Turning off the coin's CircleCollider2D stops it from triggering again and being
			// counted twice, while the object stays in the scene.
			other.gameObject.GetComponent<CircleCollider2D>().enabled = false;
			// Scaling the coin to zero hides it without destroying it.
			other.gameObject.transform.localScale = new Vector3(0,0,0);
			// The on-screen counter shows this instance's running count, for example 3 after three
			// coins.
			GameObject.Find("number1").GetComponent<tk2dTextMesh>().text = counter.ToString();
			GameObject.Find("CoinSound").audio.Play();
		}
		
	}
	/// <summary>
	/// Update is empty, so everything this script does happens inside the trigger callback.
	/// </summary>
	void Update () {
		
		
	}
}
