/*
 * Lets the player drag this object with the mouse and, while a reference point lies inside the box
 * around any of up to nine target sprites, steps that sprite's alpha on each drag frame until it
 * completes. spr1 and spr2 test rectSpr's position, and spr3 to spr9 test this object's own
 * position. On completion a per-sprite flag latches, the sound stops, the stars play and
 * targetObject is sent actionName. On release the object snaps back to where it was picked up, and
 * the three events fire on press, after each drag frame and on release.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so this box
/// is what the player grabs.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragAlphaINCMulti : MonoBehaviour {
	
	/// <summary>
	/// Its position, not this object's, is tested against the boxes of spr1 and spr2, so it must be
	/// assigned whenever either of those is.
	/// </summary>
	public tk2dSprite rectSpr;
	/// <summary>
	/// Message sent to targetObject when a sprite completes; an empty string sends nothing.
	/// </summary>
	public string actionName;
	/// <summary>
	/// Overwritten with the local position on each press and restored on release, so a value set in
	/// the Inspector is replaced before it is used.
	/// </summary>
	public Vector2 setPosOnUP;
	
	/// <summary>
	/// Each slot left null is skipped. spr1 to spr3 fade in from transparent, and spr4 to spr9 fade
	/// out from opaque.
	/// </summary>
	public tk2dSprite spr1;
	public tk2dSprite spr2;
	public tk2dSprite spr3;
	public tk2dSprite spr4;
	public tk2dSprite spr5;
	public tk2dSprite spr6;
	public tk2dSprite spr7;
	public tk2dSprite spr8;
	public tk2dSprite spr9;
	
	public bool toolAnimation;
	
	/// <summary>
	/// Started while a sprite is fading and stopped when one completes; the isPlaying check keeps
	/// it from restarting every frame.
	/// </summary>
	public AudioSource sound;
	
	/// <summary>
	/// Played once for each sprite that completes.
	/// </summary>
	public ParticleSystem stars;
	
	/// <summary>
	/// Receives actionName on each completion; if it is unset, completion still latches but nothing
	/// is notified.
	/// </summary>
	public GameObject targetObject;
	
	/// <summary>
	/// Only spr1's completion reads this: when true, the message carries spr1 as its argument.
	/// </summary>
	public bool sendObj;
	
	/// <summary>
	/// Set to true when the matching sprite completes, which stops all further fading, sound and
	/// messages for it; nothing in this class sets it back.
	/// </summary>
	private bool chk1 = false;
	private bool chk2 = false;
	private bool chk3 = false;
	private bool chk4 = false;
	private bool chk5 = false;
	private bool chk6 = false;
	private bool chk7 = false;
	private bool chk8 = false;
	private bool chk9 = false;
	
	/// <summary>
	/// Fade progress for the matching sprite, counted up from 0 and set to exactly 1 on completion.
	/// </summary>
	private float alphaVar1 = 0f;
	private float alphaVar2 = 0f;
	private float alphaVar3 = 0f;
	private float alphaVar4 = 0f;
	private float alphaVar5 = 0f;
	private float alphaVar6 = 0f;
	private float alphaVar7 = 0f;
	private float alphaVar8 = 0f;
	private float alphaVar9 = 0f;
	
	private Vector3 screenPoint;
	/// <summary>
	/// Gap between the object and the pointer's world position at press, so dragging keeps the grab
	/// point under the pointer instead of jumping the object's origin onto it.
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// Raised at the end of OnMouseDown, after the start position is saved.
	/// </summary>
	public event Action ActionDownEvent;

	/// <summary>
	/// Raised after every drag frame, once all nine sprites have been checked, whether or not any
	/// of them faded.
	/// </summary>
	public event Action ActionMoveEvent;

	/// <summary>
	/// Raised after the object has been put back and the cursor shown again.
	/// </summary>
	public event Action ActionUpEvent;
	
	// Use this for initialization
	void Start () {}

	void OnMouseDown() {
		// Draws the held object above the others while it is dragged; OnMouseUp sets the order to
		// 10.
		renderer.sortingOrder = 20;
		
	    // The pointer is turned into world space at depth screenPoint.z, the same depth
	    // OnMouseDrag uses, so the two results line up.
	    offset = transform.position -Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
	    // Hides the system cursor during the drag; OnMouseUp shows it again.
	    Screen.showCursor = false;
	    setPosOnUP = transform.localPosition;
	    if (ActionDownEvent != null) { 
			ActionDownEvent(); 
		}
	}

	void OnMouseDrag(){		
	    Vector3 screenPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);	
	    Vector3 pos = Camera.main.ScreenToWorldPoint(screenPos) + offset;	
	    // Adding offset back puts the object where the pointer is, less the distance at which it
	    // was grabbed.
	    transform.position = pos;
	    // The nine blocks run independently, so one drag frame can advance several sprites at once
	    // when their boxes overlap.
	    if(spr1 != null){
			// The box is the sprite's position plus half its bounds' min and max on each axis,
			// with strict comparisons, so a point exactly on an edge is outside. A sprite at x 4
			// with bounds min.x -2 and max.x 2 accepts x strictly between 3 and 5.
			if(rectSpr.transform.position.x > spr1.transform.position.x + spr1.GetBounds().min.x/2){
				if(rectSpr.transform.position.y > spr1.transform.position.y + spr1.GetBounds().min.y/2){
					if(rectSpr.transform.position.x < spr1.transform.position.x + spr1.GetBounds().max.x/2 ){
						// The chk1 test is part of the last condition, so a completed sprite is
						// skipped entirely, including its sound.
						if(rectSpr.transform.position.y < spr1.transform.position.y + spr1.GetBounds().max.y/2 && chk1 == false){
							// Completion comes on the frame after alphaVar1 passes 1. At 0.005 per
							// step that takes about 200 drag frames inside the box, counted in
							// frames rather than seconds.
							if(alphaVar1 > 1){
								chk1 = true;
								if(sound!= null){
									sound.Stop();
								}
								if(stars!= null){
									stars.Play();
								}
								// The color is not written on this frame, so the sprite keeps the
								// value it was given on the previous frame.
								alphaVar1 = 1;
								if(targetObject){
									// The two branches exclude each other on sendObj. With its
									// default option, SendMessage expects some component on
									// targetObject to have a method by that name.
									if(!actionName.Equals(string.Empty) && !sendObj){
										targetObject.SendMessage(actionName);
									}
									if(!actionName.Equals(string.Empty) && sendObj){
										targetObject.SendMessage(actionName,spr1);
									}
								}
							}else{
								// The step is added before the color is written, so the first
								// visible alpha is 0.005 rather than 0.
								alphaVar1 = alphaVar1 + 0.005f;
								if(sound!= null && !sound.isPlaying){
									sound.Play();
								}
								// Only alpha is meant to change, but red, green and blue are
								// forced to 1, which replaces any tint the sprite had.
								spr1.transform.GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, alphaVar1);
							}
						}
					}
				}
			}
		}
		// Same as spr1 but with no sendObj branch, so the message never carries an argument.
		if(spr2 != null){
			if(rectSpr.transform.position.x > spr2.transform.position.x + spr2.GetBounds().min.x/2){
				if(rectSpr.transform.position.y > spr2.transform.position.y + spr2.GetBounds().min.y/2){
					if(rectSpr.transform.position.x < spr2.transform.position.x + spr2.GetBounds().max.x/2 ){
						if(rectSpr.transform.position.y < spr2.transform.position.y + spr2.GetBounds().max.y/2 && chk2 == false){
							if(alphaVar2 > 1){
								chk2= true;
								if(sound!= null){
									sound.Stop();
								}
								if(stars!= null){
									stars.Play();
								}
								alphaVar2 = 1;
								if(targetObject && !actionName.Equals(string.Empty)){
									targetObject.SendMessage(actionName);
								}
							}else{
								alphaVar2 = alphaVar2 + 0.005f;
								if(sound!= null && !sound.isPlaying){
									sound.Play();
								}
								spr2.transform.GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, alphaVar2);
							}
						}
					}
				}
			}
		}
		// From here on, the test point is this object's own position rather than rectSpr's.
		if(spr3 != null){
			if(gameObject.transform.position.x > spr3.transform.position.x + spr3.GetBounds().min.x/2){
				if(gameObject.transform.position.y > spr3.transform.position.y + spr3.GetBounds().min.y/2){
					if(gameObject.transform.position.x < spr3.transform.position.x + spr3.GetBounds().max.x/2 ){
						if(gameObject.transform.position.y < spr3.transform.position.y + spr3.GetBounds().max.y/2 && chk3 == false){
							if(alphaVar3 > 1){
								chk3= true;
								if(sound!= null){
									sound.Stop();
								}
								if(stars!= null){
									stars.Play();
								}
								alphaVar3 = 1;
								if(targetObject && !actionName.Equals(string.Empty)){
									targetObject.SendMessage(actionName);
								}
							}else{
								// A step of 0.009 makes this sprite finish after about 112 frames,
								// sooner than the others.
								alphaVar3 = alphaVar3 + 0.009f;
								if(sound!= null && !sound.isPlaying){
									sound.Play();
								}
								spr3.transform.GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, alphaVar3);
							}
						}
					}
				}
			}
		}
		// spr4 to spr9 write 1 minus the progress, so their alpha starts at 0.995 and falls toward
		// 0.
		if(spr4 != null){
			if(gameObject.transform.position.x > spr4.transform.position.x + spr4.GetBounds().min.x/2){
				if(gameObject.transform.position.y > spr4.transform.position.y + spr4.GetBounds().min.y/2){
					if(gameObject.transform.position.x < spr4.transform.position.x + spr4.GetBounds().max.x/2 ){
						if(gameObject.transform.position.y < spr4.transform.position.y + spr4.GetBounds().max.y/2 && chk4 == false){
							if(alphaVar4 > 1){
								chk4= true;
								if(sound!= null){
									sound.Stop();
								}
								if(stars!= null){
									stars.Play();
								}
								alphaVar4 = 1;
								if(targetObject && !actionName.Equals(string.Empty)){
									targetObject.SendMessage(actionName);
								}
							}else{
								alphaVar4 = alphaVar4 + 0.005f;
								if(sound!= null && !sound.isPlaying){
									sound.Play();
								}
								spr4.transform.GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, 1-alphaVar4);
							}
						}
					}
				}
			}
		}
		if(spr5 != null){
			if(gameObject.transform.position.x > spr5.transform.position.x + spr5.GetBounds().min.x/2){
				if(gameObject.transform.position.y > spr5.transform.position.y + spr5.GetBounds().min.y/2){
					if(gameObject.transform.position.x < spr5.transform.position.x + spr5.GetBounds().max.x/2 ){
						if(gameObject.transform.position.y < spr5.transform.position.y + spr5.GetBounds().max.y/2 && chk5 == false){
							if(alphaVar5 > 1){
								chk5= true;
								if(sound!= null){
									sound.Stop();
								}
								if(stars!= null){
									stars.Play();
								}
								alphaVar5 = 1;
								if(targetObject && !actionName.Equals(string.Empty)){
									targetObject.SendMessage(actionName);
								}
							}else{
								alphaVar5 = alphaVar5 + 0.005f;
								if(sound!= null && !sound.isPlaying){
									sound.Play();
								}
								spr5.transform.GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, 1-alphaVar5);
							}
						}
					}
				}
			}
		}
		if(spr6 != null){
			if(gameObject.transform.position.x > spr6.transform.position.x + spr6.GetBounds().min.x/2){
				if(gameObject.transform.position.y > spr6.transform.position.y + spr6.GetBounds().min.y/2){
					if(gameObject.transform.position.x < spr6.transform.position.x + spr6.GetBounds().max.x/2 ){
						if(gameObject.transform.position.y < spr6.transform.position.y + spr6.GetBounds().max.y/2 && chk6 == false){
							if(alphaVar6 > 1){
								chk6= true;
								if(sound!= null){
									sound.Stop();
								}
								if(stars!= null){
									stars.Play();
								}
								alphaVar6 = 1;
								if(targetObject && !actionName.Equals(string.Empty)){
									targetObject.SendMessage(actionName);
								}
							}else{
								alphaVar6 = alphaVar6 + 0.005f;
								if(sound!= null && !sound.isPlaying){
									sound.Play();
								}
								spr6.transform.GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, 1-alphaVar6);
							}
						}
					}
				}
			}
		}
		if(spr7 != null){
			if(gameObject.transform.position.x > spr7.transform.position.x + spr7.GetBounds().min.x/2){
				if(gameObject.transform.position.y > spr7.transform.position.y + spr7.GetBounds().min.y/2){
					if(gameObject.transform.position.x < spr7.transform.position.x + spr7.GetBounds().max.x/2 ){
						if(gameObject.transform.position.y < spr7.transform.position.y + spr7.GetBounds().max.y/2 && chk7 == false){
							if(alphaVar7 > 1){
								chk7= true;
								if(sound!= null){
									sound.Stop();
								}
								if(stars!= null){
									stars.Play();
								}
								alphaVar7 = 1;
								if(targetObject && !actionName.Equals(string.Empty)){
									targetObject.SendMessage(actionName);
								}
							}else{
								alphaVar7 = alphaVar7 + 0.005f;
								if(sound!= null && !sound.isPlaying){
									sound.Play();
								}
								spr7.transform.GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, 1-alphaVar7);
							}
						}
					}
				}
			}
		}
		if(spr8 != null){
			if(gameObject.transform.position.x > spr8.transform.position.x + spr8.GetBounds().min.x/2){
				if(gameObject.transform.position.y > spr8.transform.position.y + spr8.GetBounds().min.y/2){
					if(gameObject.transform.position.x < spr8.transform.position.x + spr8.GetBounds().max.x/2 ){
						if(gameObject.transform.position.y < spr8.transform.position.y + spr8.GetBounds().max.y/2 && chk8 == false){
							if(alphaVar8 > 1){
								chk8= true;
								if(sound!= null){
									sound.Stop();
								}
								if(stars!= null){
									stars.Play();
								}
								alphaVar8 = 1;
								if(targetObject && !actionName.Equals(string.Empty)){
									targetObject.SendMessage(actionName);
								}
							}else{
								alphaVar8 = alphaVar8 + 0.005f;
								if(sound!= null && !sound.isPlaying){
									sound.Play();
								}
								spr8.transform.GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, 1-alphaVar8);
							}
						}
					}
				}
			}
		}
		if(spr9 != null){
			if(gameObject.transform.position.x > spr9.transform.position.x + spr9.GetBounds().min.x/2){
				if(gameObject.transform.position.y > spr9.transform.position.y + spr9.GetBounds().min.y/2){
					if(gameObject.transform.position.x < spr9.transform.position.x + spr9.GetBounds().max.x/2 ){
						if(gameObject.transform.position.y < spr9.transform.position.y + spr9.GetBounds().max.y/2 && chk9 == false){
							if(alphaVar9 > 1){
								chk9= true;
								if(sound!= null){
									sound.Stop();
								}
								if(stars!= null){
									stars.Play();
								}
								alphaVar9 = 1;
								if(targetObject && !actionName.Equals(string.Empty)){
									targetObject.SendMessage(actionName);
								}
							}else{
								alphaVar9 = alphaVar9 + 0.005f;
								if(sound!= null && !sound.isPlaying){
									sound.Play();
								}
								spr9.transform.GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f, 1-alphaVar9);
							}
						}
					}
				}
			}
		}

		if (ActionMoveEvent != null) { 
			ActionMoveEvent(); 
		}
	}     

	void OnMouseUp() {
		// Sets the order to 10 after the drag, whatever it was before the press.
		renderer.sortingOrder = 10;
		// Snaps back to the position saved in OnMouseDown, so a drop never moves the object, while
		// the progress made on the sprites is kept.
		transform.localPosition = setPosOnUP;
		Screen.showCursor = true;
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}
}
