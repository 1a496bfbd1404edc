using UnityEngine;
using System.Collections;

/// <summary>
/// Scene script for the first level: counts elapsed level time up once a second and shows it as a
/// clock, awards stars, the stored best score and the unlock of level 2; after 70 seconds it shows
/// the game-over menu and stops counting.
/// </summary>
public class Level1 : MonoBehaviour {
	public float restSeconds;
	private float roundedRestSeconds;
	private float displaySeconds;
	private float displayMinutes;

	// Use this for initialization
	void Start () {
		GameObject.Find("GoldenStar").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("GoldenStar1").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("GoldenStar2").transform.localScale = new Vector3(0,0,0);
		GameManager.Instance.check1 = false;

		ShowAds.Instance.InitializeAdmobInterstitial ();
		StartCoroutine(timerAction());
	}

	/// <summary>
	/// Reschedules itself at the end, so exactly one chain of this coroutine runs per level.
	/// </summary>
	IEnumerator timerAction(){
		yield return new WaitForSeconds(1.0f);
		// check2 stays true after time runs out, so from then on the clock text is blanked every
		// second instead of counting.
		if (GameManager.Instance.check2 == false)
		{
			restSeconds += 1;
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
				print("Time is Over");
			}
			if(restSeconds>=40)
			{
				GameObject.Find("GoldenStar").transform.localScale = new Vector3(1,1,1);
				GameObject.Find("GoldenStar1").transform.localScale = new Vector3(1,1,1);
				GameObject.Find("Scorenumber").GetComponent<tk2dTextMesh>().text = "50";
				// The stored best score is raised, never lowered.
				float bestScore = PlayerPrefs.GetFloat("score");
				if(bestScore<=50){
					PlayerPrefs.SetFloat("score",50);
				}
				PlayerPrefs.SetFloat("level1Unlock",30);
			}
			else
			{
				GameObject.Find("GoldenStar").transform.localScale = new Vector3(1,1,1);
				GameObject.Find("Scorenumber").GetComponent<tk2dTextMesh>().text = "30";
				float bestScore = PlayerPrefs.GetFloat("score");
				if(bestScore<=30){
					PlayerPrefs.SetFloat("score",30);
				}
			}
			roundedRestSeconds = Mathf.CeilToInt(restSeconds);
			displaySeconds = roundedRestSeconds % 60;
			displayMinutes = roundedRestSeconds / 120;
			GameManager.Instance.minuts = displayMinutes;
			GameManager.Instance.second = displaySeconds;
			string countdown = string.Format("{0:00}:{1:00}",displayMinutes,displaySeconds);
			GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = countdown;
		}
		else
		{
			GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = string.Empty;
		}
		StartCoroutine(timerAction());
	}

	void Home_buttonBtnAction () {
		ShowAds.Instance.InitializeAdmobInterstitial ();
		// Hiding the button first keeps it from taking a second tap before the scene changes.
		GameObject.Find("Home_button").transform.localScale = new Vector3(0,0,0);
		Application.LoadLevel(0);
	}

	void Next_ButtonBtnAction () {
		Application.LoadLevel(5);
	}

	void Replay_buttonBtnAction () {
		// check2 must be cleared before reloading, or the new level's timer would start already
		// stopped.
		GameManager.Instance.check2 = false;
		GameObject.Find("Replay_button").transform.localScale = new Vector3(0,0,0);
		Application.LoadLevel(1);
	}
}
