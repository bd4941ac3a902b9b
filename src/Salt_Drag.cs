/*
 * Lets the player drag a salt sprite and locks it into place once it lands inside a target zone.
 * Pressing stores the grab offset and start position, starts the working sound, particles,
 * animator and work-area object, and moves the arrow to the next marker. Dragging tracks the
 * pointer and tests against the first Rects renderer's bounds. Releasing restores the start
 * position and stops the effects. A successful drop copies fixed_position's pose, removes this
 * component and turns on Oil_Rotate; events fire for press, move and release.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Salt_Drag : MonoBehaviour
{
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Supplies only the z depth for ScreenToWorldPoint; it is never assigned here, so that depth
    /// is 0.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Static and therefore shared by every Salt_Drag; as a Vector2 it drops z when restored.
    /// </summary>
    public static Vector2 setPosOnUP;

    public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    /// <summary>
    /// Only the first entry is checked, using its Renderer bounds.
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
    /// Plays the intro sound and places the arrow at this tool's own marker.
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
        // Offset from pointer to object, e.g. object (0,3) and pointer (-1,3) give (1,0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
            new Vector3(
                Input.mousePosition.x,
                Input.mousePosition.y, screenPoint.z
                )
            );


        // Saved for OnMouseUp to restore when the drop misses.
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
            GameObject particle = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
        }


        // While held, the arrow points to the next target.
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



    void OnMouseDrag()
    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // With offset (1,0), a pointer at (2,1) puts the object at (3,1).
        transform.position = curPosition;

        // Without a drop zone the salt never locks in place.
        if ((Rects.Length != 0))
        {

            // Strict bounds: landing exactly on an edge is not a hit.
            if ((transform.position.x > Rects[0].GetComponent<Renderer>().bounds.min.x))
            {
                if ((transform.position.x < Rects[0].GetComponent<Renderer>().bounds.max.x))
                {

                    if ((transform.position.y > Rects[0].GetComponent<Renderer>().bounds.min.y))
                    {

                        if ((transform.position.y < Rects[0].GetComponent<Renderer>().bounds.max.y))
                        {
                            // The drop is ignored while this GameManager flag is true.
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
                                    // World position, but local rotation and scale, are copied
                                    // from the target.
                                    gameObject.transform.position = fixed_position.transform.position;
                                    gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                    gameObject.transform.localScale = fixed_position.transform.localScale;

                                    // Destruction is deferred to the end of the frame, so the
                                    // remaining lines and ActionMoveEvent still execute; later
                                    // releases skip OnMouseUp, so the locked pose stays.
                                    Destroy(gameObject.GetComponent<Salt_Drag>());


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
        // Puts the salt back at its press position after a missed drop.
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
            // Moves the arrow back to this tool's own marker.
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
    /// Resets the arrow: hides it, stops iTween, removes both effect components, moves it to (pX,
    /// pY) with z 0, attaches a new DownArrowEffect and shows it.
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
    /// Shuts off sounds, particles, animator and work area, keeping the current position.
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
