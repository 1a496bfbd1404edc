/*
 * Drives the main menu. Start sets up looping rotations of the menu artwork and resets
 * GameManager.Instance.togleAds. Each button callback either opens a store page in the browser or
 * loads a scene by build index. The Go button locks the menu buttons and slides in an instructions
 * box, whose close button leads to scene 5.
 */
using UnityEngine;

public class Main_Menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find("TrainSmoke").particleSystem.renderer.sortingOrder=50;
		iTween.RotateTo(GameObject.Find("Train"),iTween.Hash("z",-7.001305f,"looptype",iTween.LoopType.loop,"speed",5.5f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Buggy"),iTween.Hash("z",367.9342f,"looptype",iTween.LoopType.loop,"speed",5.5f,"easeType",iTween.EaseType.linear));
		GameManager.Instance.togleAds = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Go_ButtonBtnAction () {
		// Disabling both the button and its scale effect keeps all three menu buttons inert while
		// the instructions box is shown.
		GameObject.Find("Go_Button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Rateus_Button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Moregames_Button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Go_Button").GetComponent<ScaleBtnEffect>().enabled = false;
		GameObject.Find("Rateus_Button").GetComponent<ScaleBtnEffect>().enabled = false;
		GameObject.Find("Moregames_Button").GetComponent<ScaleBtnEffect>().enabled = false;
		iTween.MoveTo(GameObject.Find("InstructionsBox"),iTween.Hash("y",-0.5137367f,"time",1.5f,"easeType",iTween.EaseType.linear));
		
	}

	void Rateus_ButtonBtnAction () {
		Debug.Log("rateUs Button press");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zallazostudio.baby.train.express");
	}

	void CrossbuttonBtnAction () {
		// Disabling the button stops further presses while scene 5 loads.
		GameObject.Find("Crossbutton").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel(5);

		
	}


	void Moregames_ButtonBtnAction () {
		Debug.Log("More Button press");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ZallaZo+Studios");

	}

	void Level1_ButtonBtnAction () {
		// Clearing check2 lets the level timer count in the loaded scene.
		GameManager.Instance.check2 = false;
		Application.LoadLevel(1);
	}

}
