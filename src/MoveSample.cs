/*
 * Moves this object by one unit in x and back again, forever, after a 0.1 second delay.
 */
using UnityEngine;

public class MoveSample : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveBy(gameObject, iTween.Hash("x", 1, "easeType", "easeInOutExpo", "loopType", "pingPong",
		                                             "delay", .1));
		
	}

}
