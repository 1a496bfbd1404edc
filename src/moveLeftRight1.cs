/*
 * Sets the camera's x to the Engine object's x every frame while GameManager.Instance.check1 is
 * false. Following stops once a level sets check1 when its time runs out.
 */
using UnityEngine;

public class moveLeftRight1 : MonoBehaviour {
	public tk2dCamera Cam;
	public float moveX;
	
	// Use this for initialization
	void Start () {
	// Clearing check1 on start turns following back on.
	GameManager.Instance.check1 = false;
		moveX = 0;
	}
	
	// Update is called once per frame
	public void Update () {	
		// The scene named Level4 uses a camera height of 0 and other scenes use 0.67. z stays at
		// -10 in every case.
		if(Application.loadedLevelName == "Level4")
		{
			if(GameManager.Instance.check1 == false)
			{	

				Cam.transform.position = new Vector3(GameObject.Find("Engine").transform.position.x,0,-10);
				Debug.Log(Cam.transform.position);
		
			}
		}
		
		else
	{
		if(GameManager.Instance.check1 == false)
		{	
			Cam.transform.position = new Vector3(GameObject.Find("Engine").transform.position.x,0.67f,-10);
		}
		else
		{
			if(Application.loadedLevelName == "Level3" && GameManager.Instance.check1 == false)
			{
				Cam.transform.position = new Vector3(GameObject.Find("Engine").transform.position.x,0.7f,-10);
			}
		}

		}
	}		
}
