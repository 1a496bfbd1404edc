using UnityEngine;

public class FrontArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The x target is built from the y position, so the tween moves toward x equal to the
		// current y.
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.y-0.00000000000001f, gameObject.transform.position.y, 0), 
		                                      					"easeType", iTween.EaseType.easeOutBack, "time", 0.3f, "loopType", iTween.LoopType.pingPong));
	}

	// Update is called once per frame
	void Update () {
	
	}
}
