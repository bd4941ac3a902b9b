/*
 * Lets the player drag a tool sprite that returns to where the press began when released. The
 * exception is when, during the drag, it enters Rects[0] while GameManager's
 * depthMaskObjectNotInstansited is false. The tool then snaps to fixed_position and removes its
 * own Drag component. A press starts sounds, particles, the sprite animator and the
 * Where_To_Tool_Work object, and a release stops them. The arrow moves to arrowNext_position while
 * the tool is held and back to arrowSelf_position otherwise. Each mouse handler raises its
 * matching event after its own effects.
 */
using UnityEngine;


[RequireComponent(typeof(PolygonCollider2D))]
public class Drag : MonoBehaviour {

    //events handled here
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;


    /// <summary>
    /// Never assigned in this class, so its z is 0 in every ScreenToWorldPoint call below.
    /// </summary>
    Vector3 screenPoint;


    /// <summary>
    /// World-space gap between the object and the cursor at press, added back while dragging so the
    /// object keeps the point where it was grabbed.
    /// </summary>
    Vector3 offset;


    /// <summary>
    /// Static, so one value is shared by every Drag instance and each press overwrites it; being a
    /// Vector2, restoring it on release sets z to 0.
    /// </summary>
    public static Vector2 setPosOnUP;

    
	public GameObject [] Indication;
	public GameObject [] IndicationPosition;
	public GameObject [] Rects;
	public GameObject Particles;
	public GameObject fixed_position;
	public AudioSource tool_voice_sound;
	public AudioSource tool_fix_sound;
	public AudioSource tool_working_sound;
	public GameObject Where_To_Tool_Work;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;

	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;



    void Start()
    {
		if (tool_voice_sound) {
			tool_voice_sound.Play ();
		}
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
	}
	
	
     void OnMouseDown()
    {
        // Example: object at (2,1,0) and cursor mapping to (3,3,0) give offset (-1,-2,0); a later
        // cursor at (5,4,0) places the object at (4,2,0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        setPosOnUP = gameObject.transform.position;


		if (tool_working_sound) {
			tool_working_sound.Play ();
		}

		if (shower_particles) {
			shower_particles.Play ();
		}
        
		if (mobility_particles) {
			mobility_particles.Play ();
		}

		if (Particles) {
			GameObject Self_Particles = Instantiate (Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
		}

		if (arrowNext_position) {
			downArrow (arrowNext_position.position.x, arrowNext_position.position.y);
		}

		if(gameObject.GetComponent <tk2dSpriteAnimator>()) {
			gameObject.GetComponent <tk2dSpriteAnimator>().Play ();
		}

		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive (true);
		}

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

     void OnMouseDrag()
    {
        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curPosition;
		// Bounds tests are strict and use only Rects[0]: with its bounds spanning x -1..1 and y
		// 2..4, a position of (0,3) triggers the snap but (1,3) does not.
		if (Rects.Length != 0) {
			if (curPosition.x > (Rects [0].GetComponent <Renderer> ().bounds.min.x)) {
				if (curPosition.x < Rects [0].GetComponent <Renderer>().bounds.max.x) {
					if (curPosition.y > Rects [0].GetComponent <Renderer>().bounds.min.y) {
						if (curPosition.y < Rects [0].GetComponent <Renderer>().bounds.max.y) {
							if(!GameManager.Instance.depthMaskObjectNotInstansited) {
								print ("testtttt");
								if (tool_fix_sound) {
									tool_fix_sound.Play ();
								}
								if (Arrow) {
									Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								}
								// Without fixed_position the component stays, so the sound and
								// arrow hiding repeat on each drag frame inside the rect.
								if (fixed_position) {
									gameObject.transform.position = fixed_position.transform.position;
									gameObject.transform.localRotation = fixed_position.transform.localRotation;
									gameObject.transform.localScale = fixed_position.transform.localScale;
									// With this component gone no OnMouseUp reaches it, so the
									// tool stays at fixed_position instead of returning to
									// setPosOnUP.
									Destroy (gameObject.GetComponent <Drag>());
								}
							} 
						}
					}
				}
			}
		}

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    public void OnMouseUp()
    {
        Cursor.visible = true;

        gameObject.transform.position = setPosOnUP;

		if (tool_working_sound) {
			tool_working_sound.Stop ();
		}

		if (shower_particles) {
			shower_particles.Stop ();
		}
		if (mobility_particles) {
			mobility_particles.Stop ();
		}
		
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		if(gameObject.GetComponent <tk2dSpriteAnimator>()) {
			gameObject.GetComponent <tk2dSpriteAnimator>().Stop ();
		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive (false);
		}

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

    /// <summary>
    /// Restarts the arrow at (pX, pY). The arrow is hidden, its iTween animations are stopped and
    /// both effect components are removed. It is then moved there with z 0, given a fresh
    /// DownArrowEffect and made opaque again.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
		if (Arrow) {
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
			iTween.Stop (Arrow);
			if (Arrow.GetComponent <DownArrowEffect> () != null) {
				Destroy (Arrow.GetComponent <DownArrowEffect> ());
			}
			if (Arrow.GetComponent <LeftArrowEffect> () != null) {
				Destroy (Arrow.GetComponent <LeftArrowEffect> ());
			}
			Arrow.transform.position = new Vector2 (pX, pY);
			Arrow.AddComponent (typeof(DownArrowEffect));
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}
	}


	/// <summary>
	/// Stops the tool's ongoing effects without moving it or raising any event; the arrow is hidden
	/// only when arrowSelf_position is also set.
	/// </summary>
	public void Functionality_Off (){
		if (tool_working_sound) {
			tool_working_sound.Stop ();
		}
		if (shower_particles) {
			shower_particles.Stop ();
		}
		if (mobility_particles) {
			mobility_particles.Stop ();
		}

		if (arrowSelf_position && Arrow) {
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		}	
		if(gameObject.GetComponent <tk2dSpriteAnimator>()) {
			gameObject.GetComponent <tk2dSpriteAnimator>().Stop ();
		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive (false);
		}
	}
}
