/*
 * Walks this object back and forth between its position and that point offset by xAxis and yAxis,
 * time seconds per leg. It flips the sprite horizontally once per cycle, between the outbound and
 * return legs. The coroutine restarts itself after both legs, so each cycle reads its start from
 * wherever the object then stands.
 */
using UnityEngine;
using System.Collections;

public class ToAndFro : MonoBehaviour {

	public float xAxis;
	public float yAxis;
	public float time;
	
	// Use this for initialization
	void Start () {

		StartCoroutine(toandfro());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator toandfro(){
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(gameObject, iTween.Hash("x", gameObject.transform.position.x + xAxis, "y", gameObject.transform.position.y + yAxis, "time", time, 
		                                              "easeType", iTween.EaseType.linear));

		yield return new WaitForSeconds(time);
		gameObject.GetComponent<tk2dSprite>().FlipX = !gameObject.GetComponent<tk2dSprite>().FlipX;

		iTween.MoveTo(gameObject, iTween.Hash("x", gameObject.transform.position.x - xAxis, "y", gameObject.transform.position.y - yAxis, "time", time, 
		                                              "easeType", iTween.EaseType.linear ));
		
		yield return new WaitForSeconds(time);
		StartCoroutine(toandfro());
	}
	
	/// <summary>
	/// Hides the object named "gm" followed by i, for example gm3 for 3, by setting its sprite's
	/// alpha to 0.
	/// </summary>
	void onGems(int i){
		GameObject.Find("gm"+i).GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, 0f);
	}	
}
