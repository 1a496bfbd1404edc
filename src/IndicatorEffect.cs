/*
 * Moves this object back and forth forever between where it stands 0.1 seconds after Start and
 * that point offset by xAxis and yAxis, taking time seconds each way.
 */
using UnityEngine;
using System.Collections;

public class IndicatorEffect : MonoBehaviour {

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
		                                              "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		
	}
	
	
}
