/*
 * Reacts when another 2D collider enters this object's trigger and decides, from the entering
 * object's name or tag, whether the train may pass or the run ends. Most branches end the run the
 * same way: they slide "Gameovermenu" into view with iTween, disable four tk2dButton controls, set
 * GameManager.Instance.check1 and check2, stop the Engine's Car1 through train(), and show an
 * interstitial through showAd1. Some branches first check whether a light object's localScale.x is
 * exactly 1 or 0, or which level is loaded. The BoxCollider7 and BoxCollider21 branches instead
 * fill in and show a score menu.
 */
using UnityEngine;

public class CollisionScript1 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
 
    }

    /// <summary>
    /// Unity calls this once when a Collider2D enters a trigger on this object. The name and tag
    /// tests below are separate ifs, not an else-if chain, so an entering object that matches more
    /// than one test runs every matching block in the same call.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        // Every entering collider is logged, including ones that match no branch below.
        Debug.Log("Trigger " + other.gameObject.name);

        // Passes only when Greenlight's x scale is exactly 1. Any other scale ends the run, but
        // only in Level2; in other levels nothing happens. The float is compared with ==, so a
        // scale mid-animation such as 0.5 counts as not green.
        if (other.gameObject.name == "BoxCollider5")
        {

            // GameObject.Find returns null when no active object has that name, so this line
            // throws if Greenlight is missing or inactive in the scene.
            if (GameObject.Find("Greenlight").transform.localScale.x == 1)
            {
                Debug.Log("train continued333333");
             
            }

            else
            
               if (Application.loadedLevelName == "Level2")
                {
                // The camera's current position is used so the menu lands in the middle of the
                // view wherever the train has scrolled to. Only x and y go into the hash, so the
                // menu keeps its own z.
                Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
                iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f,"easeType",iTween.EaseType.easeInOutExpo));
                // Destroy is deferred to the end of the frame, so the entering object still exists
                // for the rest of this method.
                Destroy(other.gameObject);
                // These four lines disable the accelerator, emergency, brake and horn buttons, so
                // the player cannot drive after the run ends. Each Find throws if its object is
                // missing.
                GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                // Car1.FixedUpdate reads check1 when the throttle is idle: with it set, a train at
                // exactly zero speed on a slope is no longer pushed into rolling.
                GameManager.Instance.check2 = true;
                GameManager.Instance.check1 = true;
                // train() resets the shared motor speed to 0 and marks the throttle released.
                // Worked example: 0 + 2500 * 0.02 = 50 is clamped to the range [-900, 0], giving
                // 0. FixedUpdate then copies that speed to every wheel joint, and dir winds down
                // by 0.0723 each step.
                GameObject.Find("Engine").GetComponent<Car1>().train();
                 
                 
                    // Alternates between the two ad networks through the shared counter.
                    showAd1();  

              
                } 
            
            
            }



        // Matches on tag, not name, so any object tagged Player takes this path, whatever its name
        // and in every level.
        if (other.gameObject.tag == "Player")
        {
            

            // Unlike most branches, the menu is moved to fixed world coordinates rather than to
            // the camera position.
            iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", 11.82f, "y", .6438905f, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
            GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;

            // Stops the running iTween animations on these scene objects so they freeze with the
            // game-over state.
            iTween.Stop(GameObject.Find("Circle1"));
            iTween.Stop(GameObject.Find("AirBalloon1"));
            iTween.Stop(GameObject.Find("Track12"));
            iTween.Stop(GameObject.Find("Circle"));
            GameManager.Instance.check2 = true;
            GameManager.Instance.check1 = true;
            Destroy(other.gameObject);
            GameObject.Find("Engine").GetComponent<Car1>().train();
            showAd1();
        
        }





        // Names are compared exactly and are case sensitive, so "Boxcollider2" and "BoxCollider2"
        // are different objects. Level2 ends the run without stopping animations; every other
        // level also stops five tweens.
        if (other.gameObject.name == "Boxcollider2")
        {

        if (Application.loadedLevelName == "Level2")
        {
            


            Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
            iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
            Destroy(other.gameObject);
            GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
            GameManager.Instance.check2 = true;
            GameManager.Instance.check1 = true;
            GameObject.Find("Engine").GetComponent<Car1>().train();
            showAd1();  

        }
        else
        {
            Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
            iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
            GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
            iTween.Stop(GameObject.Find("Circle1"));
            iTween.Stop(GameObject.Find("Circle"));
            // This branch also stops AirBaloon12, which no other branch here touches.
            iTween.Stop(GameObject.Find("AirBaloon12"));
            iTween.Stop(GameObject.Find("AirBalloon1"));
            iTween.Stop(GameObject.Find("Track12"));
            
           
                   // In this branch the ad and train() run before the flags are set. All of it
                   // happens in the same frame, so the order does not change the outcome.
                   Destroy(other.gameObject);
            showAd1();
            GameObject.Find("Engine").GetComponent<Car1>().train();
                    Debug.Log("destroy med");

                    GameManager.Instance.check2 = true;
                    GameManager.Instance.check1 = true;
        }

       
            }
        
        // Three level cases. The Level2 and Level1 branches do the same steps. Any other level
        // also stops four tweens and destroys the object before moving the menu.
        if (other.gameObject.name == "BoxCollider3")
        { 

         if (Application.loadedLevelName == "Level2")
                {
                    Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
                    iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f,"easeType",iTween.EaseType.easeInOutExpo));
                    GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
                     GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                    Destroy(other.gameObject);
                    GameManager.Instance.check2 = true;
                    GameManager.Instance.check1 = true;
               
                GameObject.Find("Engine").GetComponent<Car1>().train();
           
                 showAd1();  
                }

         else if (Application.loadedLevelName == "Level1")
         {
             Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
             iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
             GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
             GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
             GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
             GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
             Destroy(other.gameObject);
             GameManager.Instance.check2 = true;
             GameManager.Instance.check1 = true;

             GameObject.Find("Engine").GetComponent<Car1>().train();
             showAd1();  
         }
         
         
                else
                {
                        Destroy(other.gameObject);

                        Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
                        iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
                        GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
                        GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
                        GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
                         GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                        iTween.Stop(GameObject.Find("Circle1"));
                        iTween.Stop(GameObject.Find("AirBalloon1"));
                        iTween.Stop(GameObject.Find("Track12"));
                        iTween.Stop(GameObject.Find("Circle"));
                        Debug.Log("destroy med");
                        GameManager.Instance.check2 = true;
                        GameManager.Instance.check1 = true;
                        GameObject.Find("Engine").GetComponent<Car1>().train();
                        showAd1();  
                }
            }

       

        // Barrior ends the run only in Level1; in other levels an object with that name is ignored
        // here.
        if (Application.loadedLevelName == "Level1")
        {
           

            if (other.gameObject.name == "Barrior")
            {

             

                Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
                iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
                GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                // Only Circle's animation is stopped on this path.
                iTween.Stop(GameObject.Find("Circle"));
                Destroy(other.gameObject);

                Debug.Log("destroy med");
                GameManager.Instance.check1 = true;
                GameManager.Instance.check2 = true;
                GameObject.Find("Engine").GetComponent<Car1>().train();
                showAd1();  


            }

        }


        // Unlike Barrior, Barrior1 ends the run in any level.
        if (other.gameObject.name == "Barrior1")
        {

            Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
            iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
            GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                iTween.Stop(GameObject.Find("Circle"));
           Destroy(other.gameObject);

                                    Debug.Log("destroy med");
                                    GameManager.Instance.check1 = true;
                                    GameManager.Instance.check2 = true;
                GameObject.Find("Engine").GetComponent<Car1>().train();
                showAd1();  

        }





        // No light or level check: touching Boxcollider9 always ends the run.
        if (other.gameObject.name == "Boxcollider9")
        {
            Debug.Log("train crash");
            // train() is called here and again below. A repeated call still leaves the motor speed
            // at 0 and the throttle released.
            GameObject.Find("Engine").GetComponent<Car1>().train();

            Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
            iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
            GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
            Destroy(other.gameObject);
            GameManager.Instance.check2 = true;
            GameManager.Instance.check1 = true;
                 GameObject.Find("Engine").GetComponent<Car1>().train();
                 showAd1();  
        } 
       
        // If redlight2's x scale is exactly 1, this only logs. Otherwise the level-complete path
        // runs only in Level2 and only when the scale is exactly 0; any other scale, or any other
        // level, does nothing.
        if (other.gameObject.name == "BoxCollider7")
        {

            if (GameObject.Find("redlight2").transform.localScale.x == 1)
            {
                Debug.Log("Gameover");

            }

            else if (Application.loadedLevelName == "Level2")
               {

                if (GameObject.Find("redlight2").transform.localScale.x == 0)
                {
                    Debug.Log("BoxCollider7 loadedLevel2");



                    GameObject.Find("Engine").GetComponent<Car1>().train();

                    // Copies the death count into PlayerDeaths2. GetInt returns 0 when the key was
                    // never saved, so a fresh install stores and shows 0.
                    PlayerPrefs.SetInt("PlayerDeaths2", PlayerPrefs.GetInt("PlayerDeaths"));
                     


                    GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeaths").ToString();
                    // Pads both values to two digits. For example, 3 minutes and 7 seconds give
                    // "03:07".
                    string niceTime = string.Format("{0:00}:{1:00}", GameManager.Instance.minuts, GameManager.Instance.second);
                    GameObject.Find("Timenumber").GetComponent<tk2dTextMesh>().text = niceTime;

                    Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
                    // This branch slides ScoreMenu into view instead of Gameovermenu.
                    iTween.MoveTo(GameObject.Find("ScoreMenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
                    // Level2 reads its best score from the "score1" key, while the BoxCollider21
                    // branch reads "score". GetFloat returns 0 if the key is missing.
                    float bestScore = PlayerPrefs.GetFloat("score1");
                    GameObject.Find("BestScore").GetComponent<tk2dTextMesh>().text = bestScore.ToString();
                    GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                    GameManager.Instance.check2 = true;
                    GameManager.Instance.check1 = true;
                    GameObject.Find("Engine").GetComponent<Car1>().train();

                    Debug.Log("train continued");
                    // Calls Chartboost directly instead of showAd1, so the togleAds counter is not
                    // advanced on this path.
                    ShowAds.Instance.ShowChartboost();

                }
            }
        }



        // Here a red light with x scale exactly 1 ends the run, and the menu goes to a fixed x of
        // 66. This branch does not destroy the entering object.
        if (other.gameObject.name == "BoxColliderTS")
        {

            if (GameObject.Find("redlight2").transform.localScale.x == 1)
            {
                iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", 66f, "y", .6438905f, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
                        
                Debug.Log("BoxColliderTS");

                GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
                 GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                GameManager.Instance.check1 = true;
                GameManager.Instance.check2 = true;
                GameObject.Find("Engine").GetComponent<Car1>().train();
                showAd1();  

            }
            else { Debug.Log("train continued"); }

        }

        // Runs in every level. Only an x scale of exactly 0 on redlight1 completes the level; any
        // other scale does nothing in this block.
        if (other.gameObject.name == "BoxCollider21")
        {

                // Like the Level2 completion path, this sets both flags; it does not halt the engine
                // a second time.
                if (GameObject.Find("redlight1").transform.localScale.x == 0)
                {
                    Debug.Log("BoxCollider7 loadedLevel1");

                    

                    GameObject.Find("Engine").GetComponent<Car1>().train();
                 
                    // The same death-count copy and score display as the BoxCollider7 path, but
                    // the best score is read from "score".
                    PlayerPrefs.SetInt("PlayerDeaths2", PlayerPrefs.GetInt("PlayerDeaths"));
                   
                    

                    GameObject.Find("Number").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("PlayerDeaths").ToString();
                    string niceTime = string.Format("{0:00}:{1:00}", GameManager.Instance.minuts, GameManager.Instance.second);
                    GameObject.Find("Timenumber").GetComponent<tk2dTextMesh>().text = niceTime;
                      
                    Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
                    iTween.MoveTo(GameObject.Find("ScoreMenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
                    float bestScore = PlayerPrefs.GetFloat("score");
                    GameObject.Find("BestScore").GetComponent<tk2dTextMesh>().text = bestScore.ToString();

                    GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                    GameManager.Instance.check2 = true;
                    GameManager.Instance.check1 = true;
                    ShowAds.Instance.ShowChartboost();


               

                }
         
        }
        


        // BoxColliderT is the red-light check for redlight1: scale 1 ends the run, scale 0 only
        // logs, and any other value does nothing.
        if (other.gameObject.name == "BoxColliderT")
        {

            if (GameObject.Find("redlight1").transform.localScale.x == 1)
            {
                Vector3 pos = GameObject.Find("tk2dCamera0").transform.position;
                iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", pos.x, "y", pos.y, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
               

                Debug.Log("BoxCollider21    redlightt");
                // This destroys the object that holds this script, not the entering one. The
                // destroy is deferred, so the rest of this call still runs, but this trigger
                // raises no more events after the frame ends.
                Destroy(this.gameObject);

                GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                GameManager.Instance.check1 = true;
                GameManager.Instance.check2 = true;
                GameObject.Find("Engine").GetComponent<Car1>().train();
                showAd1();  

            }

            else if (GameObject.Find("redlight1").transform.localScale.x == 0)
            {
                Debug.Log("Train Continued");
            }

        }

        // Passes only when redlight12's x scale is exactly 0. Any other value ends the run with
        // the menu at a fixed x of 46.93 and Circle2's animation stopped.
        if (other.gameObject.name == "BoxCollider8")
        {

            if (GameObject.Find("redlight12").transform.localScale.x == 0)
            {
                Debug.Log("train continued");
            }
            else
            {

                iTween.MoveTo(GameObject.Find("Gameovermenu"), iTween.Hash("x", 46.93f, "y", .6438905f, "time", .5f, "easeType", iTween.EaseType.easeInOutExpo));
                Debug.Log("train stopped");
                iTween.Stop(GameObject.Find("Circle2"));
                GameObject.Find("Accelerator base").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Emergency_button").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("breakButtonBG").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("HornbuttonPressed").GetComponent<tk2dButton>().enabled = false;
                GameManager.Instance.check1 = true;
                GameManager.Instance.check2 = true;
                GameObject.Find("Engine").GetComponent<Car1>().train();
                showAd1();  
            }
        }



    }
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Called by every game-over branch, and by no completion branch, to show one interstitial ad
    /// per ended run.
    /// </summary>
    private void showAd1()
    {

                // The counter is advanced before it is tested. For example, a counter at 0 becomes
                // 1, which is odd, so AdMob is shown; the next call makes it 2, which is even, so
                // Chartboost is shown. The count lives on GameManager.Instance, so it is shared by
                // every CollisionScript1 that uses it.
                GameManager.Instance.togleAds++;
                if (GameManager.Instance.togleAds % 2 == 0)  //toggles between AdMob and Chartboost
                {
                    ShowAds.Instance.ShowChartboost(); 
                }
                else
                {
                    ShowAds.Instance.ShowAdmobInterstitial();
                }

    }
}
