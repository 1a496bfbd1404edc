using UnityEngine;

public class MoonRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Rotation runs per frame, not per second, so speed depends on frame rate; the Start call
		// adds one extra step.
		transform.Rotate(0f,0f,-2.5f);
	}
	
	// Update is called once per frame
	void Update () {	
		transform.Rotate(0f,0f,-2.5f);
	}
}
