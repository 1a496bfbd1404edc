/*
 * Runs two independent 20-second signal cycles, one for the redlight12 and Greenlight12 pair and
 * one for the redlight and Greenlight pair. Each shows green for 10 seconds, then red for 10, and
 * both start together, so the pairs change in step.
 */
using UnityEngine;
using System.Collections;

public class TrafficSignals2 : MonoBehaviour 
{
	public TrafficSignals2()
	{
	}

	void Start()
	{

		StartCoroutine(delay1());
		StartCoroutine(delay2());

	}
	void Update()
	{

	}

	IEnumerator delay1()
	{
		yield return new WaitForSeconds(10f);
		GameObject.Find("redlight12").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("Greenlight12").transform.localScale=new Vector3(1,1,1);
		yield return new WaitForSeconds(10f);
		GameObject.Find("Greenlight12").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("redlight12").transform.localScale=new Vector3(1,1,1);
		// Restarting from inside keeps the cycle going without a loop, and the next green comes 10
		// seconds after this red.
		StartCoroutine(delay1());
	}
	IEnumerator delay2()
	{
		yield return new WaitForSeconds(10f);
		GameObject.Find("redlight").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("Greenlight").transform.localScale=new Vector3(1,1,1);
		yield return new WaitForSeconds(10f);
		GameObject.Find("Greenlight").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("redlight").transform.localScale=new Vector3(1,1,1);
		StartCoroutine(delay2());
	}
}
