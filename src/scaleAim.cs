using UnityEngine;

public class scaleAim : MonoBehaviour {
	/// <summary>
	/// These fields are not read; the growth is fixed at 0.1.
	/// </summary>
	public float x;
	public float y;
	public float time;
	
	// Use this for initialization
	void Start () {	
		// Target is the current scale plus 0.1, so a scale of 1 pulses between 1 and 1.1.
		iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x + 0.1f, 
		                                       "y", gameObject.transform.localScale.y + 0.1f, "time", 0.7f, 
		                                       "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.easeOutElastic));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
