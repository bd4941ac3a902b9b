/*
 * Makes the sauce tool draggable by mouse, with the same press, drag and release flow as the
 * bottle tool. Pressing records the start position, starts sound, particles and animation, and
 * moves the guide arrow ahead. Each drag frame follows the cursor and checks whether the position
 * lies inside the renderer bounds of Rects[0]. If it does and the GameManager flag is false, the
 * tool locks onto fixed_position, removes this component and enables Oil_Rotate. Releasing
 * restores the start position and stops the effects. Each phase also raises its own event for
 * listeners.
 */
using UnityEngine;

using System;

[RequireComponent(typeof(PolygonCollider2D))]
public class Sauce_Drag : MonoBehaviour{
	/// <summary>
	/// Its z supplies the depth for the screen-to-world conversion; it is never assigned here, so
	/// that depth stays 0.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Stores object position minus cursor world position at press time, so dragging moves the
	/// object by the cursor's motion without a jump.
	/// </summary>
	private Vector3 offset;
	
	/// <summary>
	/// Static, so one value is shared by every Sauce_Drag; it is written on press and read back on
	/// release.
	/// </summary>
	public static Vector2 setPosOnUP;
	
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	
	/// <summary>
	/// Only Rects[0] matters for snapping; when the array is empty no snap is possible.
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
    /// Plays the intro voice and places the arrow at this tool's own spot.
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

        // Example: object at (0,3) and cursor mapped to (1,2) gives an offset of (-1,1). A later
        // cursor at (4,2) then places the object at (3,3).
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

         // Points the arrow at the next target as soon as the tool is picked up.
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
        
        // All four bounds comparisons are strict: with a target spanning x 2 to 4, x = 3 passes
        // while x = 4 fails.
        if (Rects.Length != 0)  {
            if (curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x) {
                if (curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x) {
                    if (curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)  {
                        if (curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y) {
                            // While this flag is true the tool can be dragged over the target
                            // without snapping.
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

                                // From the next frame this component no longer exists, so the tool
                                // stays locked in place. Oil_Rotate must be present on the same
                                // object or the next line throws.
                                Destroy(gameObject.GetComponent<Sauce_Drag>());
                                gameObject.GetComponent<Oil_Rotate>().enabled = true;
                            }

                            }
                        }
                    }
                }
            }
        }

        // Runs every drag frame, whether or not the tool snapped.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }
	
	public void OnMouseUp() {

        Cursor.visible = true;

        // Undoes the drag by moving back to the press position.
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
    /// Moves the arrow to (pX,pY) with a new DownArrowEffect. It first hides the arrow, stops its
    /// tweens and removes old effect components, then makes it visible again once it is placed.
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
    /// Silences sound, particles, animation and work area without repositioning anything; the arrow
    /// is hidden only when both arrowSelf_position and Arrow are set.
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
