using UnityEngine;

public class punchScale : MonoBehaviour {
	
	public float x;
	public float y;
	public float time;
	
	// Use this for initialization
	void Start () {
		// Loop type is passed, yet punch tweens may not repeat.
		iTween.PunchScale(gameObject ,iTween.Hash("x", x, "y", y, "time",time, "loopType", iTween.LoopType.loop));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
