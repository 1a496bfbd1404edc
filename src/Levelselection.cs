/*
 * Builds the level-select screen from saved progress. Start first disables buttons 2 to 4 and
 * shows all three locks. Three PlayerPrefs thresholds then each hide locks and enable every button
 * up to the level they unlock, and Start ends by asking ShowAds for an interstitial. Each level
 * button clears GameManager.Instance.check2 so the loaded level's timer runs, then loads scene 1
 * to 4.
 */
using UnityEngine;

public class Levelselection : MonoBehaviour 
{
	public Levelselection()
	{
	}
	
	void Start()
	{
		GameObject.Find ("Level1_Button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Level2_Button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Level3_Button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Level4_Button").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("Lock1").transform.localScale = new Vector3(1,1,1);
		GameObject.Find ("Lock2").transform.localScale = new Vector3(1,1,1);
		GameObject.Find ("Lock3").transform.localScale = new Vector3(1,1,1);

		// Keys missing from PlayerPrefs read as 0, so a fresh install leaves only Level1 enabled.
		if (PlayerPrefs.GetFloat ("level1Unlock") >= 30) {
			Debug.Log ("Level2_Button");
			GameObject.Find("Lock1").transform.localScale =new Vector3(0,0,0);
			GameObject.Find ("Level2_Button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Level3_Button").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Level4_Button").GetComponent<tk2dButton> ().enabled = false;
		}
		// Each block re-enables every lower button, so a later threshold is enough on its own. For
		// example, level2Unlock 40 with no level1Unlock still opens Levels 2 and 3.
		if(PlayerPrefs.GetFloat("level2Unlock")>=40){
			Debug.Log ("Level3_Button");
			GameObject.Find("Lock1").transform.localScale =new Vector3(0,0,0);
			GameObject.Find("Lock2").transform.localScale =new Vector3(0,0,0);
			GameObject.Find ("Level3_Button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Level2_Button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Level4_Button").GetComponent<tk2dButton> ().enabled = false;
		}
		// This block must stay last, because the two above disable Level4_Button and only running
		// after them keeps it enabled. Level3's timer writes the 60 it checks.
		if(PlayerPrefs.GetFloat("level3Unlock")>=60){
			Debug.Log ("Level4_Button");
			GameObject.Find("Lock1").transform.localScale =new Vector3(0,0,0);
			GameObject.Find("Lock2").transform.localScale =new Vector3(0,0,0);
			GameObject.Find("Lock3").transform.localScale =new Vector3(0,0,0);
			GameObject.Find ("Level4_Button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Level3_Button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Level2_Button").GetComponent<tk2dButton> ().enabled = true;
		}
        ShowAds.Instance.ShowAdmobInterstitial();

	}

	void Update()
	{
	
	}

	void Home_buttonBtnAction()
	{
            ShowAds.Instance.InitializeAdmobInterstitial();
            Application.LoadLevel(0);
	}
	
	void Level2_ButtonBtnAction()
	{
            GameManager.Instance.check2 = false;
            Application.LoadLevel(2);
	}
	
	void Level1_ButtonBtnAction()
	{

            GameManager.Instance.check2 = false;
            Application.LoadLevel(1);
	}


	void Level3_ButtonBtnAction()
	{
            GameManager.Instance.check2 = false;
            Application.LoadLevel(3);
        }

	void Level4_ButtonBtnAction()
	{
            GameManager.Instance.check2 = false;
            Application.LoadLevel(4);
	        
	}
}
