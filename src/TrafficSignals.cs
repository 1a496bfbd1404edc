/*
 * Cycles one signal forever. After 10 seconds redlight1 hides and Greenlight1 shows, 10 seconds
 * later they swap back, and the coroutine restarts itself.
 */
using UnityEngine;
using System.Collections;

public class TrafficSignals : MonoBehaviour 
{
	public TrafficSignals()
	{
	}
	
	void Start()
	{
		StartCoroutine(delay1());

	}
	void Update()
	{
		
	}
	
	IEnumerator delay1()
	{
		yield return new WaitForSeconds(10f);
		GameObject.Find("redlight1").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("Greenlight1").transform.localScale=new Vector3(1,1,1);
		yield return new WaitForSeconds(10f);
		GameObject.Find("Greenlight1").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("redlight1").transform.localScale=new Vector3(1,1,1);
		StartCoroutine(delay1());
	}
}
