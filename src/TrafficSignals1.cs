/*
 * Alternates two pairs of traffic-light sprites by scale. Each coroutine waits 10 s, shows green
 * and hides red, waits 10 s more, swaps back, then restarts itself. Start launches both together,
 * so the two pairs stay in step on a 20 s cycle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TrafficSignals1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	StartCoroutine(delay1());
	StartCoroutine(delay2());
	}
	
	// Update is called once per frame
	void Update () {
	}
	IEnumerator delay1()
	{
		yield return new WaitForSeconds(10f);
		
			GameObject.Find("redlight12").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("Greenlight12").transform.localScale = new Vector3(1,1,1);
		
		yield return new WaitForSeconds(10f);
			GameObject.Find("Greenlight12").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("redlight12").transform.localScale = new Vector3(1,1,1);
		

		// A fresh coroutine starts the next 20 second cycle, so the lights alternate for as long
		// as the object lives.
		StartCoroutine(delay1());
		
	}

	IEnumerator delay2()
	{
		yield return new WaitForSeconds(10f);
		GameObject.Find("redlight").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("Greenlight").transform.localScale = new Vector3(1,1,1);
	
		yield return new WaitForSeconds(10f);
		GameObject.Find("Greenlight").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("redlight").transform.localScale = new Vector3(1,1,1);
	

		StartCoroutine(delay2());
		
	}
}
