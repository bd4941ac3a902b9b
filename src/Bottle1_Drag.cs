/*
 * Lets the player drag this tool with the mouse, and puts it back where the press began if it is
 * let go anywhere else. Pressing starts sounds, particles, an animation and a work-area object,
 * and moves the guide arrow to its next spot. Releasing stops those effects and puts the arrow
 * back. On each drag frame the object's position is tested against the renderer bounds of
 * Rects[0]. If it is inside and the GameManager flag allows it, the object snaps onto
 * fixed_position, removes this component and enables its Oil_Rotate. Outside code can hook press,
 * each drag frame and release through the three events.
 */
using UnityEngine;

using System;

[RequireComponent(typeof(PolygonCollider2D))]
public class Bottle1_Drag : MonoBehaviour{
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing here assigns it, so
	/// that depth is 0.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press time; it is added back on every
	/// drag frame so the grab point stays under the cursor instead of the pivot jumping to it.
	/// </summary>
	private Vector3 offset;
	
	/// <summary>
	/// Static, so every Bottle1_Drag shares one value; the last press sets it and OnMouseUp reads
	/// it.
	/// </summary>
	public static Vector2 setPosOnUP;
	
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	
	/// <summary>
	/// Only the first element is tested in OnMouseDrag; an empty array turns snapping off.
	/// </summary>
	public GameObject[] Rects;
	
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

    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// Plays the intro voice once and shows the arrow at its resting spot.
    /// </summary>
    void Start() {
	
		if(tool_voice_sound){
			tool_voice_sound.Play();
		}
        if (arrowSelf_position)
        {
            downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
        }

	}
	
	void OnMouseDown() {

        // Example: object at (2,1) and cursor mapped to (1.5,0.5) gives an offset of (0.5,0.5),
        // which is kept while dragging.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	
		setPosOnUP = gameObject.transform.position;
		
		if(tool_working_sound){
			tool_working_sound.Play();
		}

        if (shower_particles)
        {
            shower_particles.Play();
        }

        if (mobility_particles)
        {
            mobility_particles.Play();
        }

        if (Particles){
			GameObject obb = Instantiate(Particles, gameObject.transform.position, Quaternion.identity)as GameObject;
		}

         if (arrowNext_position)
        {
            downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
        }

	    if (GetComponent<tk2dSpriteAnimator>()) {
			GetComponent<tk2dSpriteAnimator>().Play();
		}

        if (Where_To_Tool_Work) {
            Where_To_Tool_Work.SetActive(true);
        }

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }

    void OnMouseDrag() {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        gameObject.transform.position = curPosition;
        
        // The bounds tests are strict, so a point exactly on an edge does not count. With x bounds
        // from -1 to 1 and y bounds from 0 to 2, the point (0.5,1) snaps but (1,1) does not.
        if (Rects.Length != 0)  {
            if (curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x) {
                if (curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x) {
                    if (curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)  {
                        if (curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y) {
                            // Snapping happens only while this flag is false; otherwise the drag
                            // simply continues.
                            if(GameManager.Instance.depthMaskObjectNotInstansited == false)
                            {
                            print("testtttt");
                            if (tool_fix_sound) {
                                tool_fix_sound.Play();
                            }

                            if (Arrow)
                            {
                                Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            }

                            if (fixed_position) {
                                gameObject.transform.position = fixed_position.transform.position;
                                gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                gameObject.transform.localScale = fixed_position.transform.localScale;

                                // Destroy takes effect at the end of the frame, after which no
                                // further drag handling runs and the object stays at
                                // fixed_position. The object must carry an Oil_Rotate, or the next
                                // line throws.
                                Destroy(gameObject.GetComponent<Bottle1_Drag>());
                                gameObject.GetComponent<Oil_Rotate>().enabled = true;
                            }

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
	
	public void OnMouseUp() {

        Cursor.visible = true;

        // Returns the object to where it was when pressed, so an unsuccessful drag leaves it
        // unmoved.
        gameObject.transform.position = setPosOnUP;

        if (tool_working_sound){
			tool_working_sound.Stop();
		}

        if (shower_particles)
        {
            shower_particles.Stop();
        }

        if (mobility_particles)
        {
            mobility_particles.Stop();
        }

        if (arrowSelf_position)
        {
            downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
        }
           
        if (GetComponent<tk2dSpriteAnimator>()){
			GetComponent<tk2dSpriteAnimator>().Stop();
		}

        if (Where_To_Tool_Work) {
            Where_To_Tool_Work.SetActive(false);
        }

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
	}

    /// <summary>
    /// Restarts the arrow at (pX,pY). It hides the arrow, stops its iTween animations, removes any
    /// DownArrowEffect or LeftArrowEffect, moves it, adds a fresh DownArrowEffect and shows it
    /// again. It does nothing when Arrow is unset.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        if (Arrow)
        {
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            iTween.Stop(Arrow);

            if (Arrow.GetComponent<DownArrowEffect>() != null)
            {
                Destroy(Arrow.GetComponent<DownArrowEffect>());
            }

            if (Arrow.GetComponent<LeftArrowEffect>() != null)
            {
                Destroy(Arrow.GetComponent<LeftArrowEffect>());
            }

            Arrow.transform.position = new Vector2(pX, pY);
            Arrow.AddComponent<DownArrowEffect>();

            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Stops the same effects as OnMouseUp but moves neither the object nor the arrow. The arrow is
    /// only hidden, and only when arrowSelf_position is also set.
    /// </summary>
    public void Functionality_Off()
    {
        if (tool_working_sound)
        {
            tool_working_sound.Stop();
        }
        if (shower_particles)
        {
            shower_particles.Stop();
        }
        if (mobility_particles)
        {
            mobility_particles.Stop();
        }

        if (arrowSelf_position && Arrow)
        {
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        }

        if (GetComponent<tk2dSpriteAnimator>())
        {
            GetComponent<tk2dSpriteAnimator>().Stop();
        }

        if (Where_To_Tool_Work)
        {
            Where_To_Tool_Work.SetActive(false);
        }
    }
}
