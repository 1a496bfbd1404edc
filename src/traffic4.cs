/*
 * Drives the same two signal pairs as TrafficSignals2, but the redlight12 pair stays green for
 * only 5 seconds, giving it a 15-second cycle against the other pair's 20.
 */
using UnityEngine;
using System.Collections;

public class traffic4 : MonoBehaviour
{
	public traffic4()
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
	IEnumerator delay1()
	{
		yield return new WaitForSeconds(10f);
		GameObject.Find("redlight12").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("Greenlight12").transform.localScale=new Vector3(1,1,1);
		// Because the cycles differ, the pairs drift apart. Both turn green at 10 seconds; the 12
		// pair turns red at 15 and green again at 25, while the other pair is red from 20 to 30.
		yield return new WaitForSeconds(5f);
		GameObject.Find("Greenlight12").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("redlight12").transform.localScale=new Vector3(1,1,1);
		StartCoroutine(delay1());
	}
}
