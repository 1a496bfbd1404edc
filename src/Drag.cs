/*
 * Makes a collider-bearing object follow the mouse and, depending on the loaded scene index and
 * the object's own name, plays effects, snaps it onto target areas and ends further dragging by
 * destroying its own Drag component. OnMouseDown records the offset between the object and the
 * cursor's world point. OnMouseDrag reuses that offset every frame, then runs name-keyed drop
 * tests. OnMouseUp stops the effects the press started. Progress is shared through
 * GameManager.Instance flags (check1 to check18, i_scratch, i_scratch1, i_selectedChar), and each
 * handler ends by raising its event.
 */
using UnityEngine;
using System;


/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so requiring
/// a BoxCollider makes Unity add one wherever Drag is attached, including the
/// AddComponent&lt;Drag&gt; calls in the screw chain below.
/// </summary>
[RequireComponent (typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	public static Vector2 setPosOnUP;
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing in this class assigns
	/// it, so that depth stays at the default zero here.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// World-space gap from the cursor's point to the object's position at press time, added back
	/// on every drag frame so the grabbed point stays under the cursor instead of the object
	/// jumping to centre on it.
	/// </summary>
	Vector3 offset;
	
	/// <summary>
	/// Raised at the end of OnMouseDown, after the scene-specific sounds and particles have been
	/// started.
	/// </summary>
	public event Action ActionDownEvent;
	/// <summary>
	/// Raised at the end of every OnMouseDrag call. This includes the frame in which the drop logic
	/// destroyed this component, because Unity defers Destroy until the end of the frame.
	/// </summary>
	public event Action ActionMoveEvent;
	/// <summary>
	/// Raised at the end of OnMouseUp, after the scene-specific effects have been stopped.
	/// </summary>
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Unity calls this once when the button goes down over this object's collider, before any
	/// OnMouseDrag calls, so the offset is always set before the drag handler uses it.
	/// </summary>
	void OnMouseDown ()
	{
		// Example: object at (1, 2), cursor world point (0.5, 1.5) gives an offset of (0.5, 0.5).
		// Every GameObject.Find in this class needs the named object to exist and be active, or
		// the property access on the result throws.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The four scene-2 tools share one PickSound. OnMouseUp stops it when the same tool is
		// released.
		if (Application.loadedLevel == 2) {
			if (this.gameObject.transform.name == "Thermometre") {
				GameObject.Find ("PickSound").audio.Play ();
			}
			if (this.gameObject.transform.name == "BpMetre") {
				GameObject.Find ("PickSound").audio.Play ();
			}
			if (this.gameObject.transform.name == "injection") {
				GameObject.Find ("PickSound").audio.Play ();
			}
			if (this.gameObject.transform.name == "StethoScope") {
				GameObject.Find ("PickSound").audio.Play ();
			}
		}
		// Each effect started here has a matching Stop in OnMouseUp, so drops, shower and rub
		// sound last only while the button is held.
		if (Application.loadedLevel == 3) {
			if (this.gameObject.transform.name == "Cream") {
				GameObject.Find ("Creamdrops").particleSystem.Play ();
				GameObject.Find ("DropSound").audio.Play ();
			}
			if (this.gameObject.transform.name == "Injection1") {
				
			}
			if (this.gameObject.transform.name == "Shower") {
				GameObject.Find ("ShowerParticles").particleSystem.Play ();
				GameObject.Find ("ShowerSound").audio.Play ();
			}
			if (this.gameObject.transform.name == "Tissue") {
				GameObject.Find ("RubSound").audio.Play ();
			}
		}

		// The null check lets the handler run with no subscribers. The same pattern guards the
		// other two events.
		if (ActionDownEvent != null)
			ActionDownEvent ();
	}
	
	
	
	
	
	
	
	/// <summary>
	/// First decides where this object goes: the Layer objects snap, and everything else follows
	/// the cursor. Then it runs independent name- and scene-keyed drop tests against curPosition.
	/// Because the tests are separate ifs, more than one can fire in a single frame.
	/// </summary>
	void OnMouseDrag ()
	{
		
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Example: with offset (0.5, 0.5) and the cursor at world (3, 1), curPosition is (3.5,
		// 1.5). It is the object's intended position, not the raw cursor, and the target tests
		// below use it.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		// Layer ignores the cursor entirely and hides Hand by zero scale on every drag frame. If
		// Layer's x lies strictly between 0.573 and 1.103, it jumps to x 1.048357 with y kept. For
		// example, x 0.8 becomes 1.048357, which is still inside the window, so later frames keep
		// it there. At x 0.5 it does not move.
		if (this.gameObject.transform.name == "Layer") {
			GameObject.Find("Hand").transform.localScale=new Vector3(0,0,0);
			if (GameObject.Find ("Layer").transform.position.x > 0.573f) {
				if (GameObject.Find ("Layer").transform.position.x < 1.103f) {
					this.gameObject.transform.position = new Vector2 (1.048357f, this.gameObject.transform.position.y);
					
				}
			}
			
		}  else if (this.gameObject.transform.name == "Layer1") {
			// Same pattern for Layer1: a window from 0.163 to 1.249 that snaps x to 1.2. Outside
			// the window the object stays where it is.
			if (GameObject.Find ("Layer1").transform.position.x > 0.163f) {
				if (GameObject.Find ("Layer1").transform.position.x < 1.249f) {
					this.gameObject.transform.position = new Vector2 (1.2f, this.gameObject.transform.position.y);
				}
			}
		}   else if (this.gameObject.transform.name == "Layer2") {
			// Same pattern for Layer2: a window from 0.41 to 1.37 that snaps x to 1.148204.
			if (GameObject.Find ("Layer2").transform.position.x > 0.41f) {
				if (GameObject.Find ("Layer2").transform.position.x < 1.37f) {
					this.gameObject.transform.position = new Vector2 (1.148204f, this.gameObject.transform.position.y);
					
				}

			}
			
		}else  {
			// Every other name follows the cursor. The scene blocks below run after this line, so
			// any snap they make overrides this position within the same frame.
			transform.position = curPosition;
		
			
		}
		// Scene 2: each tool, while dragged, sends Tray off, stops its own tweens and drops into
		// the Rect area.
		if (Application.loadedLevel == 2) {
			if (this.gameObject.transform.name == "Thermometre") {
				// This tween to (-9.534092, 0.2188296) over 1.5 s is issued again on every drag
				// frame of this tool, not just once.
				iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash (
					"x", -9.534092f, 
					"y", 0.2188296f, 
					"time", 1.5f, 												
					"easeType", iTween.EaseType.linear));
				// Stopping any tween on the tool keeps an animation from moving it while the
				// cursor is also moving it.
				iTween.Stop (GameObject.Find ("Thermometre"));
				// The drop counts only when curPosition lies strictly inside Rect's renderer
				// bounds on both axes. A point exactly on an edge fails all four tests.
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y) {
								// The snap point depends on the selected character. For a value
								// other than 1 or 2 no snap happens, but the Drag is still
								// destroyed, leaving the thermometer wherever the cursor put it.
								if (GameManager.Instance.i_selectedChar == 1) {
									GameObject.Find ("Thermometre").transform.localPosition = new Vector3 (-1.486978f, 1.478464f, 0);
								}
								if (GameManager.Instance.i_selectedChar == 2) {
									GameObject.Find ("Thermometre").transform.localPosition = new Vector3 (-1.046758f, 1.380513f, 0);
								}
								// Removing Drag ends all mouse handling by this script for the
								// tool. Destroy takes effect at frame end, so the rest of this
								// call still runs.
								Destroy (GameObject.Find ("Thermometre").GetComponent<Drag> ());
								
							}
						}
					}
				}
			}
			if (this.gameObject.transform.name == "BpMetre") {
				iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash (
					"x", -9.534092f, 
					"y", 0.2188296f, 
					"time", 1.5f, 												
					"easeType", iTween.EaseType.linear));
				iTween.Stop (GameObject.Find ("BpMetre"));
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y) {
								GameObject.Find ("BpMetre").transform.localPosition = new Vector3 (-0.8304429f, 0.3008924f, 0);
								// The blood-pressure tool is also shrunk to 0.7 scale on x and y
								// when it is placed.
								GameObject.Find ("BpMetre").transform.localScale = new Vector2 (0.7f, 0.7f);
								Destroy (GameObject.Find ("BpMetre").GetComponent<Drag> ());
								
							}
						}
					}
				}
			}
			if (this.gameObject.transform.name == "StethoScope") {
				iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash (
					"x", -9.534092f, 
					"y", 0.2188296f, 
					"time", 1.5f, 												
					"easeType", iTween.EaseType.linear));
				iTween.Stop (GameObject.Find ("StethoScope"));
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y) {
								GameObject.Find ("StethoScope").transform.localPosition = new Vector3 (-0.7853184f, 0.2260764f, 0);
								Destroy (GameObject.Find ("StethoScope").GetComponent<Drag> ());
								// Placing the stethoscope reveals Heart by setting its scale from
								// whatever it was to 1.
								GameObject.Find ("Heart").transform.localScale = new Vector3 (1, 1, 1);
							}
						}
					}
				}
			}
			if (this.gameObject.transform.name == "injection") {
				iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash (
					"x", -9.534092f, 
					"y", 0.2188296f, 
					"time", 1.5f, 												
					"easeType", iTween.EaseType.linear));
				iTween.Stop (GameObject.Find ("injection"));
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y) {
								// The injection has no snap point. It only stops being draggable,
								// wherever it was released over Rect.
								Destroy (GameObject.Find ("injection").GetComponent<Drag> ());
							}
						}
					}
				}
			}
		}

//---------------------------------------------
//level 3

		if (Application.loadedLevel == 3) {
			// Scene 3 Gel has three drop windows, tested in order on Gel's world position, each
			// skipped once its flag (check1, check2 or check3) is set. The snap itself sets
			// localPosition. These are the same flags the scene-4 drill branch sets.
			if (this.gameObject.transform.name == "Gel") {
				if (GameObject.Find ("Gel").transform.position.x > 0.414f) {
					if (GameObject.Find ("Gel").transform.position.y > 0.496f) {
						if (GameObject.Find ("Gel").transform.position.x < 2.11f) {
							if (GameObject.Find ("Gel").transform.position.y < 1.834f && !GameManager.Instance.check1) {
								GameObject.Find ("Gel").transform.localPosition = new Vector3 (2.106686f, 1.421753f, 0);
								Destroy (GameObject.Find ("Gel").GetComponent<Drag> ());
							}
						}
					}
				}
			}
			
			// This window overlaps the first one. For example, y 1.0 with x 1.0 lies in both, so
			// the first block snaps Gel; then this block re-tests the snapped position in the same
			// frame, because the destroy is still pending.
			if (this.gameObject.transform.name == "Gel") {
				if (GameObject.Find ("Gel").transform.position.x > 0.499f) {
					if (GameObject.Find ("Gel").transform.position.y > 0.195f) {
						if (GameObject.Find ("Gel").transform.position.x < 2.459f) {
							if (GameObject.Find ("Gel").transform.position.y < 1.081f && !GameManager.Instance.check2) {
								GameObject.Find ("Gel").transform.localPosition = new Vector3 (2.40764f, 0.9339985f, 0);
								Destroy (GameObject.Find ("Gel").GetComponent<Drag> ());
							}
						}
					}
				}
			}
			
			// Third Gel window, from x 0.42 to 2.77 and y -0.46 to 0.47, guarded by check3.
			if (this.gameObject.transform.name == "Gel") {
				if (GameObject.Find ("Gel").transform.position.x > 0.42f) {
					if (GameObject.Find ("Gel").transform.position.y > -0.46f) {
						if (GameObject.Find ("Gel").transform.position.x < 2.77f) {
							if (GameObject.Find ("Gel").transform.position.y < 0.47f && !GameManager.Instance.check3) {
								GameObject.Find ("Gel").transform.localPosition = new Vector3 (2.365428f, 0.4507747f, 0);
								Destroy (GameObject.Find ("Gel").GetComponent<Drag> ());
							}
						}
					}
				}
			}
			
			
			
			// plaster1 dropped on Skin: snap, play PlasterSound, stop dragging, and set check6 so
			// this branch cannot repeat.
			if (this.gameObject.transform.name == "plaster1") {
				if (curPosition.x > GameObject.Find ("Skin").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Skin").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Skin").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Skin").renderer.bounds.max.y && !GameManager.Instance.check6) {
								Debug.Log("show me1");
								GameObject.Find ("plaster1").transform.localPosition = new Vector3 (1.186247f, 1.484090f, 0);	
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster1").GetComponent<Drag> ());
								GameManager.Instance.check6=true;
							}
						}
					}
				} 
			}
			// plaster11 is the only plaster besides plaster1 tested against Skin. It records
			// completion in check7.
			if (this.gameObject.transform.name == "plaster11") {
				if (curPosition.x > GameObject.Find ("Skin").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Skin").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Skin").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Skin").renderer.bounds.max.y && !GameManager.Instance.check7) {
								GameObject.Find ("plaster11").transform.localPosition = new Vector3 (0.2436212f, -1.269076f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster11").GetComponent<Drag> ());
								GameManager.Instance.check7=true;
							}
						}
					}
				} 
			}
			// plaster10 down to plaster2 all follow one pattern against Pluster's bounds: snap to
			// a fixed local point, play the sound, destroy Drag and set their own flag, check8 up
			// to check16 in turn.
			if (this.gameObject.transform.name == "plaster10") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check8) {
								GameObject.Find ("plaster10").transform.localPosition = new Vector3 (0.4132261f, -1.127997f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster10").GetComponent<Drag> ());
								GameManager.Instance.check8=true;
							}
						}
					}
				} 
			}
			if (this.gameObject.transform.name == "plaster9") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check9) {
								GameObject.Find ("plaster9").transform.localPosition = new Vector3 (0.3523638f, -0.7170566f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster9").GetComponent<Drag> ());
								GameManager.Instance.check9=true;
							}
						}
					}
				} 
			}
			if (this.gameObject.transform.name == "plaster8") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check10) {
								GameObject.Find ("plaster8").transform.localPosition = new Vector3 (0.6534395f, -0.6534984f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster8").GetComponent<Drag> ());
								GameManager.Instance.check10=true;
							}
						}
					}
				} 
			}
			if (this.gameObject.transform.name == "plaster7") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check11) {
								GameObject.Find ("plaster7").transform.localPosition = new Vector3 (0.6086486f, 0.02073633f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster7").GetComponent<Drag> ());
								GameManager.Instance.check11=true;
							}
						}
					}
				} 
			}
			if (this.gameObject.transform.name == "plaster6") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check12) {
								GameObject.Find ("plaster6").transform.localPosition = new Vector3 (0.8464262f, 0.04819801f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster6").GetComponent<Drag> ());
								GameManager.Instance.check12=true;
							}
						}
					}
				} 
			}
			if (this.gameObject.transform.name == "plaster5") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check13) {
								GameObject.Find ("plaster5").transform.localPosition = new Vector3 (0.8443337f, 0.6910689f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster5").GetComponent<Drag> ());
								GameManager.Instance.check13=true;
							}
						}
					}
				} 
			}
			if (this.gameObject.transform.name == "plaster4") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check14) {
								GameObject.Find ("plaster4").transform.localPosition = new Vector3 (1.176747f, 0.6855776f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster4").GetComponent<Drag> ());
								GameManager.Instance.check14=true;
							}
						}
					}
				} 
			}
			if (this.gameObject.transform.name == "plaster3") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check15) {
								GameObject.Find ("plaster3").transform.localPosition = new Vector3 (1.072272f, 1.233300f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster3").GetComponent<Drag> ());
								GameManager.Instance.check15=true;
							}
						}
					}
				} 
			}
			if (this.gameObject.transform.name == "plaster2") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check16) {
								GameObject.Find ("plaster2").transform.localPosition = new Vector3 (1.291348f, 1.203479f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster2").GetComponent<Drag> ());
								GameManager.Instance.check16=true;
							}
						}
					}
				} 
			}
			// plaster1's second target. If curPosition lies inside both Skin and Pluster in one
			// frame, this branch runs after the Skin branch, its position wins, and check17 is set
			// as well.
			if (this.gameObject.transform.name == "plaster1") {
				if (curPosition.x > GameObject.Find ("Pluster").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Pluster").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Pluster").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Pluster").renderer.bounds.max.y && !GameManager.Instance.check17) {
								GameObject.Find ("plaster1").transform.localPosition = new Vector3 (1.165915f, 1.494664f, 0);
								GameObject.Find ("PlasterSound").audio.Play ();
								Destroy (GameObject.Find ("plaster1").GetComponent<Drag> ());
								GameManager.Instance.check17=true;
							}
						}
					}
				} 
			}
			// Completion needs plaster1 (check6 on Skin or check17 on Pluster) and check7 through
			// check16. check18 makes it run once, not on every later drag frame in scene 3.
			if ((GameManager.Instance.check6 || GameManager.Instance.check17)
				&& GameManager.Instance.check7 
				&& GameManager.Instance.check8
				&& GameManager.Instance.check9 
				&& GameManager.Instance.check10
				&& GameManager.Instance.check11 
				&& GameManager.Instance.check12
				&& GameManager.Instance.check13 
				&& GameManager.Instance.check14
				&& GameManager.Instance.check15 
				&& GameManager.Instance.check16
				&& !GameManager.Instance.check18) {
				// Setting check18 before the effects keeps a later drag frame of any scene-3
				// object from replaying the particles and the button tween.
				GameManager.Instance.check18 = true;
				GameObject.Find ("Particles1").particleSystem.Play ();
				GameObject.Find ("ParticleSound").audio.Play ();
				// Slides Next_Button to (3.85459, 1.95211) over 1.5 s.
				iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash (
					"x", 3.85459f, 
					"y", 1.95211f, 
					"time", 1.5f, 												
					"easeType", iTween.EaseType.linear));
				// Stops the PlasterSound that the last plaster's drop started earlier in this same
				// frame.
				GameObject.Find ("PlasterSound").audio.Stop ();
			}



		}

//-------------------------------------------

//level 5

		if(Application.loadedLevel == 5){
		// Scene 5 handle. The general follow above has already moved it to curPosition, so this
		// assignment keeps that point. The y window, -4.63 to -1.01 exclusive, only decides
		// whether the threshold test below runs.
		if (this.gameObject.transform.name == "BtnDragVer" && curPosition.y < -1.01f && curPosition.y > -4.63f) {
				this.gameObject.transform.position = new Vector2 (this.gameObject.transform.position.x, curPosition.y);
					
				// i_scratch gates the trigger to once. Example: cursor y -4.3 is inside the window
				// and at or below -4.14, so it fires. y -4.7 is outside the window and skips the
				// test.
				if (GameManager.Instance.i_scratch == 0) { 
					
					if (this.gameObject.transform.position.y <= -4.14f) {
						Debug.Log("scratch "+ GameManager.Instance.i_scratch);
						// Sets both leg sprites' tint to opaque white.
						GameObject.Find("legCh1").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
						GameObject.Find("legCh2").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
						GameManager.Instance.i_scratch++;
						Destroy (GameObject.Find ("BtnDragVer").GetComponent<Drag> ());
						// Removing the BoxCollider as well stops Unity sending any further mouse
						// events to this object.
						Destroy(GameObject.Find("BtnDragVer").GetComponent<BoxCollider>());
					}
				}
			}

			// The X-ray machine drops onto Rect and locks at (2.947735, -7.302738).
			if (this.gameObject.transform.name == "XrayMachine") {
					iTween.Stop (GameObject.Find ("XrayMachine"));
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) {
						if (curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x) {
							if (curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y) {
								if (curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y) {
									GameObject.Find ("XrayMachine").transform.localPosition = new Vector3 (2.947735f, -7.302738f, 0);
									Destroy (GameObject.Find ("XrayMachine").GetComponent<Drag> ());
								}
							}
						}
					}
				}
			}
		// Scene 4: a clamp, a three-screw chain, a drill and a scraping handle.
		if(Application.loadedLevel == 4){
			if (this.gameObject.transform.name == "Clump") {
				iTween.Stop (GameObject.Find ("Clump"));
				if (curPosition.x > GameObject.Find ("Rect").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Rect").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Rect").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Rect").renderer.bounds.max.y) {
								GameObject.Find ("Clump").transform.localPosition = new Vector3 (-0.01063517f, -0.4042111f, 0);
								GameObject.Find ("BoneSound").audio.Play ();
								Destroy (GameObject.Find ("Clump").GetComponent<Drag> ());
							}
						}
					}
				}
			}
			// The screws form a chain. All three drop onto Rect12, but Screw2 and Screw3 only
			// become draggable when the previous screw is placed, which enforces the order.
			if (this.gameObject.transform.name == "Screw1") {
				iTween.Stop (GameObject.Find ("Screw1"));
					if (curPosition.x > GameObject.Find ("Rect12").renderer.bounds.min.x) {
						if (curPosition.x < GameObject.Find ("Rect12").renderer.bounds.max.x) {
							if (curPosition.y > GameObject.Find ("Rect12").renderer.bounds.min.y) {
								if (curPosition.y < GameObject.Find ("Rect12").renderer.bounds.max.y) {
								GameObject.Find ("Screw1").transform.localPosition = new Vector3 (-2.036305f, -1.898062f, 0);
									GameObject.Find ("BoneSound").audio.Play ();
									Destroy (GameObject.Find ("Screw1").GetComponent<Drag> ());
								// Adding Drag also adds a BoxCollider through RequireComponent if
								// Screw2 lacks one, so the next screw can receive mouse events.
								GameObject.Find("Screw2").AddComponent<Drag>();
								GameObject.Find("Screw2").AddComponent<ScaleBtnEffect>();
								}
							}
						}
					}
				}
			if (this.gameObject.transform.name == "Screw2") {
					iTween.Stop (GameObject.Find ("Screw2"));
					if (curPosition.x > GameObject.Find ("Rect12").renderer.bounds.min.x) {
						if (curPosition.x < GameObject.Find ("Rect12").renderer.bounds.max.x) {
							if (curPosition.y > GameObject.Find ("Rect12").renderer.bounds.min.y) {
								if (curPosition.y < GameObject.Find ("Rect12").renderer.bounds.max.y) {
									GameObject.Find ("Screw2").transform.localPosition = new Vector3 (-2.155f, -3.058f, 0);
									Destroy (GameObject.Find ("Screw2").GetComponent<Drag> ());
									GameObject.Find ("BoneSound").audio.Play ();
								GameObject.Find("Screw3").AddComponent<Drag>();
								GameObject.Find("Screw3").AddComponent<ScaleBtnEffect>();
								}
							}
						}
					}
				}
			if (this.gameObject.transform.name == "Screw3") {
					iTween.Stop (GameObject.Find ("Screw3"));
					if (curPosition.x > GameObject.Find ("Rect12").renderer.bounds.min.x) {
						if (curPosition.x < GameObject.Find ("Rect12").renderer.bounds.max.x) {
							if (curPosition.y > GameObject.Find ("Rect12").renderer.bounds.min.y) {
								if (curPosition.y < GameObject.Find ("Rect12").renderer.bounds.max.y) {
									GameObject.Find ("Screw3").transform.localPosition = new Vector3 (-2.304303f, -4.243094f, 0);
									Destroy (GameObject.Find ("Screw3").GetComponent<Drag> ());
									GameObject.Find ("BoneSound").audio.Play ();
								// The last screw sends Screwtightenmachine to (2.149462,
								// -3.652848) over 1 s, ready to be dragged.
								iTween.MoveTo(GameObject.Find("Screwtightenmachine"), new Vector3(2.149462f, -3.652848f), 1f);
								}
							}
						}
					}
				}
			// The drill has three holes, Rect13, Rect14 and Rect15, matched to Screw1, Screw2 and
			// Screw3 and guarded by check1, check2 and check3. A match snaps the drill, plays its
			// animation and sound, hides the screw and shows its cover.
			if (this.gameObject.transform.name == "Screwtightenmachine") {
					iTween.Stop (GameObject.Find ("Screwtightenmachine"));
					if (curPosition.x > GameObject.Find ("Rect13").renderer.bounds.min.x) {
						if (curPosition.x < GameObject.Find ("Rect13").renderer.bounds.max.x) {
							if (curPosition.y > GameObject.Find ("Rect13").renderer.bounds.min.y) {
								if (curPosition.y < GameObject.Find ("Rect13").renderer.bounds.max.y && !GameManager.Instance.check1) {
									GameObject.Find ("Screwtightenmachine").transform.localPosition = new Vector3 (0.608274f, 1.728187f, 0);
									// Destroying the drill's own Drag ends dragging after the
									// first hole that matches. Any later hole test in this frame
									// still runs because the destroy is deferred.
									Destroy (GameObject.Find ("Screwtightenmachine").GetComponent<Drag> ());
									GameObject.Find ("Screwtightenmachine").GetComponent<tk2dSpriteAnimator> ().Play ();
									GameObject.Find ("DrillSound").audio.Play ();		
									GameObject.Find("Screw1").transform.localScale = new Vector3 (0, 0, 0);
									GameManager.Instance.check1 = true;
								GameObject.Find("screwcover1").transform.localScale = new Vector3 (1, 1, 1);
								}
							}
						}
					}
					if (curPosition.x > GameObject.Find ("Rect14").renderer.bounds.min.x) {
						if (curPosition.x < GameObject.Find ("Rect14").renderer.bounds.max.x) {
							if (curPosition.y > GameObject.Find ("Rect14").renderer.bounds.min.y) {
								if (curPosition.y < GameObject.Find ("Rect14").renderer.bounds.max.y && !GameManager.Instance.check2) {
									GameObject.Find ("Screwtightenmachine").transform.localPosition = new Vector3 (0.4801552f, 0.4982317f, 0);
									Destroy (GameObject.Find ("Screwtightenmachine").GetComponent<Drag> ());
									GameObject.Find ("Screwtightenmachine").GetComponent<tk2dSpriteAnimator> ().Play ();
									GameObject.Find ("DrillSound").audio.Play ();	
									GameObject.Find("Screw2").transform.localScale = new Vector3 (0, 0, 0);
									GameManager.Instance.check2 = true;
								GameObject.Find("screwcover2").transform.localScale = new Vector3 (1, 1, 1);
								}
							}
						}
					}
					if (curPosition.x > GameObject.Find ("Rect15").renderer.bounds.min.x) {
						if (curPosition.x < GameObject.Find ("Rect15").renderer.bounds.max.x) {
							if (curPosition.y > GameObject.Find ("Rect15").renderer.bounds.min.y) {
								if (curPosition.y < GameObject.Find ("Rect15").renderer.bounds.max.y && !GameManager.Instance.check3) {
									GameObject.Find ("Screwtightenmachine").transform.localPosition = new Vector3 (0.3115342f, -0.7391723f, 0);
									Destroy (GameObject.Find ("Screwtightenmachine").GetComponent<Drag> ());
									GameObject.Find ("Screwtightenmachine").GetComponent<tk2dSpriteAnimator> ().Play ();
									GameObject.Find ("DrillSound").audio.Play ();	
									GameObject.Find("Screw3").transform.localScale = new Vector3 (0, 0, 0);
									GameManager.Instance.check3 = true;
								GameObject.Find("screwcover3").transform.localScale = new Vector3 (1, 1, 1);
								}
							}
						}
					}
					if (GameManager.Instance.check1 && GameManager.Instance.check2 && GameManager.Instance.check3) {
					}
				}

			// Scene-4 handle, with the same shape as the scene-5 one but a window of -2.76 to 4.18
			// and a trigger at or below -1.07, gated by i_scratch1 instead of i_scratch.
			if (this.gameObject.transform.name =="BtnDragVer" && curPosition.y < 4.18f && curPosition.y > -2.76f) {
				this.gameObject.transform.position = new Vector2 (this.gameObject.transform.position.x, curPosition.y);

				
				if(GameManager.Instance.i_scratch1 == 0)
				{ 

					if (this.gameObject.transform.position.y <= -1.07f)
					{
					Debug.Log("scratch "+ GameManager.Instance.i_scratch1);
					// Moves Bone1 to (-0.07718024, -0.9637398) over 1 s while the bone sound and
					// particles play.
					iTween.MoveTo(GameObject.Find("Bone1"), new Vector3(-0.07718024f,-0.9637398f), 1f);
						GameObject.Find("BoneSound").audio.Play();
						GameObject.Find("Particles").particleSystem.Play();
						GameManager.Instance.i_scratch1++;
					Destroy (GameObject.Find ("BtnDragVer").GetComponent<Drag> ());
						Destroy(GameObject.Find("BtnDragVer").GetComponent<BoxCollider>());
					}
				
				}
			}
		}


//-------------------------------------------

		if (Application.loadedLevel == 5) {
			// The bandage is dropped onto Rect1234 and swaps the visible leg sprite, using zero
			// and unit scale to hide and show.
			if (this.gameObject.transform.name == "Bandage") {
				iTween.Stop (GameObject.Find ("Bandage"));
				if (curPosition.x > GameObject.Find ("Rect1234").renderer.bounds.min.x) {
					if (curPosition.x < GameObject.Find ("Rect1234").renderer.bounds.max.x) {
						if (curPosition.y > GameObject.Find ("Rect1234").renderer.bounds.min.y) {
							if (curPosition.y < GameObject.Find ("Rect1234").renderer.bounds.max.y) {
							
								Destroy (GameObject.Find ("Bandage").GetComponent<Drag> ());
							// Character 1 swaps leg for leg12, and character 2 swaps leg1 for
							// leg13. Any other value leaves both legs unchanged.
							if(GameManager.Instance.i_selectedChar == 1)
							{
								GameObject.Find("Bandage").transform.localScale=new Vector3(0,0,0);
								GameObject.Find("leg").transform.localScale=new Vector3(0,0,0);
								GameObject.Find("leg12").transform.localScale=new Vector3(1,1,1);

							}
							else if(GameManager.Instance.i_selectedChar == 2)
							{
								GameObject.Find("Bandage").transform.localScale=new Vector3(0,0,0);
								GameObject.Find("leg1").transform.localScale=new Vector3(0,0,0);
								GameObject.Find("leg13").transform.localScale=new Vector3(1,1,1);
								
							}
							// Hides Bandage whatever the character value, so the bandage
							// disappears even when neither leg swap ran.
							GameObject.Find("Bandage").transform.localScale=new Vector3(0,0,0);
							}
						}
					}
				}
			}
		}


	





		// Raised last, after every snap and flag change of this frame.
		if (ActionMoveEvent != null)
			ActionMoveEvent ();
	}










	/// <summary>
	/// Unity calls this when the button is released after a press on this object. If the drag logic
	/// destroyed this component, this handler no longer runs, so a PickSound started for that tool
	/// is not stopped here.
	/// </summary>
	void OnMouseUp ()
	{
		if (Application.loadedLevel == 2) {
			if (this.gameObject.transform.name == "Thermometre") {
				GameObject.Find ("PickSound").audio.Stop ();
			}
			if (this.gameObject.transform.name == "BpMetre") {
				GameObject.Find ("PickSound").audio.Stop ();
			}
			if (this.gameObject.transform.name == "injection") {
				GameObject.Find ("PickSound").audio.Stop ();
			}
			if (this.gameObject.transform.name == "StethoScope") {
				GameObject.Find ("PickSound").audio.Stop ();
			}
		}

		if (Application.loadedLevel == 3) {
			if (this.gameObject.transform.name == "Cream") {
				GameObject.Find ("Creamdrops").particleSystem.Stop ();
				GameObject.Find ("DropSound").audio.Stop ();
			}
			if (this.gameObject.transform.name == "Injection1") {
				// Injection1 stops GirlSound here, though OnMouseDown starts nothing for it.
				GameObject.Find("GirlSound").audio.Stop ();
			}
			if (this.gameObject.transform.name == "Shower") {
				GameObject.Find ("ShowerParticles").particleSystem.Stop ();
				GameObject.Find ("ShowerSound").audio.Stop ();
			}
			if (this.gameObject.transform.name == "Tissue") {
				GameObject.Find ("RubSound").audio.Stop ();
			}
		}

		// Raised after the release effects are stopped.
		if (ActionUpEvent != null)
			ActionUpEvent ();
	}
	
}
