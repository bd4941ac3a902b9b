/*
 * Makes a sprite draggable with the mouse and snaps it into a fixed pose once it is dragged inside
 * a target area. A press records the grab offset and the starting position, starts sounds,
 * particles, the animator and the work-area object, and moves the guide arrow to its next spot.
 * Dragging follows the pointer and tests the first Rects renderer's bounds. Release puts the
 * sprite back where the press began and undoes those effects. On a snap the component destroys
 * itself and enables Oil_Rotate on the same object, so later mouse events no longer reach this
 * script. Each phase raises its own event for outside listeners.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Cream_Drag : MonoBehaviour
{
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing in this class assigns
    /// it, so that depth stays at its default of 0.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Static, so every Cream_Drag instance shares one saved position; storing it as a Vector2
    /// drops z, so restoring it on release puts the object at z = 0.
    /// </summary>
    public static Vector2 setPosOnUP;

    public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    /// <summary>
    /// Only element 0 is read, as the drop zone; its Renderer bounds, not a collider, decide the
    /// snap.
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


    /// <summary>
    /// On load, plays the voice cue and parks the arrow at this tool's own marker.
    /// </summary>
    void Start()
    {

        if ((tool_voice_sound))
        {
            tool_voice_sound.Play();

        }


        if ((arrowSelf_position))
        {
            downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);

        }

    }



    void OnMouseDown()
    {
        // Stores how far the object sits from the pointer so it does not jump to the cursor; e.g.
        // object at (2,1) and pointer at world (1.5,1) give offset (0.5,0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
            new Vector3(
                Input.mousePosition.x,
                Input.mousePosition.y, screenPoint.z
                )
            );


        // Captured before any movement, so OnMouseUp can undo an unsuccessful drag.
        setPosOnUP = gameObject.transform.position;

        if ((tool_working_sound))
        {
            tool_working_sound.Play();
        }

        if ((shower_particles))
        {
            shower_particles.Play();
        }

        if ((mobility_particles))
        {
            mobility_particles.Play();
        }

        if ((Particles))
        {
            // The spawned copy is not kept, so nothing here stops or destroys it.
            GameObject particle = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
        }


        // Points the arrow at where the tool should go next while it is held.
        if ((arrowNext_position))
        {
            downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
        }

        if ((GetComponent<tk2dSpriteAnimator>()))
        {
            GetComponent<tk2dSpriteAnimator>().Play();
        }

        if (Where_To_Tool_Work)
        {

            Where_To_Tool_Work.SetActive(true);
        }

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }



    /// <summary>
    /// Continuing the example, a pointer at world (3,2) plus offset (0.5,0) puts the object at
    /// (3.5,2).
    /// </summary>
    void OnMouseDrag()
    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        // With an empty Rects array no snap can happen, and the sprite is only dragged.
        if ((Rects.Length != 0))
        {

            // Strict comparisons, so a position exactly on an edge of the bounds does not count as
            // inside.
            if ((transform.position.x > Rects[0].GetComponent<Renderer>().bounds.min.x))
            {
                if ((transform.position.x < Rects[0].GetComponent<Renderer>().bounds.max.x))
                {

                    if ((transform.position.y > Rects[0].GetComponent<Renderer>().bounds.min.y))
                    {

                        if ((transform.position.y < Rects[0].GetComponent<Renderer>().bounds.max.y))
                        {
                            // Snapping is blocked while this GameManager flag is set, even inside
                            // the zone.
                            if (!GameManager.Instance.depthMaskObjectNotInstansited)
                            {
                                Debug.Log("testtttt");

                                if ((tool_fix_sound))
                                {
                                    tool_fix_sound.Play();
                                }

                                if ((Arrow))
                                {
                                    Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                                }
                                if ((fixed_position))
                                {
                                    // Copies the target pose; rotation and scale are copied as
                                    // local values while position is world space.
                                    gameObject.transform.position = fixed_position.transform.position;
                                    gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                    gameObject.transform.localScale = fixed_position.transform.localScale;

                                    // Unity destroys the component at the end of the frame, so the
                                    // rest of this call, including ActionMoveEvent, still runs;
                                    // afterwards OnMouseUp is not delivered, so the snapped pose
                                    // is not reset to setPosOnUP.
                                    Destroy(gameObject.GetComponent<Cream_Drag>());


                                    (gameObject.GetComponent<Oil_Rotate>()).enabled = true;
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
        // Returns the sprite to the spot saved on press; this only runs while the component still
        // exists, so only unsnapped drags are undone.
        gameObject.transform.position = setPosOnUP;

        if ((tool_working_sound))
        {
            tool_working_sound.Stop();
        }

        if ((shower_particles))
        {
            shower_particles.Stop();
        }

        if ((mobility_particles))
        {
            mobility_particles.Stop();
        }

        if ((arrowSelf_position))
        {
            // Sends the arrow back to this tool's own marker.
            downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);

        }
        if ((GetComponent<tk2dSpriteAnimator>()))
        {
            GetComponent<tk2dSpriteAnimator>().Stop();
        }

        if (Where_To_Tool_Work)
        {

            Where_To_Tool_Work.SetActive(false);
        }

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

    }


    /// <summary>
    /// Hides the arrow and stops its iTween animations, removes any existing arrow effect
    /// components, moves it to (pX, pY) with z set to 0, adds a fresh DownArrowEffect and shows it
    /// again.
    /// </summary>
    public void downArrow(float pX, float pY)
    {

        if ((Arrow))
        {

            Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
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
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Stops the working effects like OnMouseUp does, but leaves the position and the arrow's
    /// location unchanged.
    /// </summary>
    public void Functionality_Off()
    {

        if ((tool_working_sound))
        {
            tool_working_sound.Stop();
        }

        if ((shower_particles))
        {
            shower_particles.Stop();
        }

        if ((mobility_particles))
        {
            mobility_particles.Stop();
        }

        // The arrow is only hidden when both the self marker and the arrow are assigned.
        if ((arrowSelf_position) && (Arrow))
        {
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        if ((GetComponent<tk2dSpriteAnimator>()))
        {
            GetComponent<tk2dSpriteAnimator>().Stop();
        }

        if (Where_To_Tool_Work)
        {

            Where_To_Tool_Work.SetActive(false);
        }

    }
}
