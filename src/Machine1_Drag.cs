/*
 * Makes a machine sprite draggable and fixes it in place when it is dragged inside a target zone.
 * A press saves the grab offset and start position and starts sounds, particles, the work-area
 * object, the own animator and, if set, the animator on sprite_animator's object; it also moves
 * the guide arrow ahead. Dragging follows the pointer and checks the first Rects renderer's
 * bounds. Release sends the sprite back to its start and stops the same effects. A snap copies
 * fixed_position's pose, destroys this component and calls Tool4 on the Scene4 object so the scene
 * can advance; each phase also raises an event.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Machine1_Drag : MonoBehaviour
{
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Only its z is read, as the depth for ScreenToWorldPoint; this class never assigns it, so
    /// that depth is 0.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Shared by all Machine1_Drag instances; being a Vector2, it loses z, so the restored position
    /// has z = 0.
    /// </summary>
    public static Vector2 setPosOnUP;

    public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    /// <summary>
    /// Element 0 alone is the drop zone, tested against its Renderer bounds.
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
    /// A second animator source: the tk2dSpriteAnimator on this sprite's object is played and
    /// stopped alongside the one on this object.
    /// </summary>
    public tk2dSprite sprite_animator;

    /// <summary>
    /// Plays the voice cue and parks the arrow at this tool's own marker when the scene starts.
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
        // Keeps the grab point under the cursor: object at (4,0) with pointer at world (3,0) gives
        // offset (1,0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
            new Vector3(
                Input.mousePosition.x,
                Input.mousePosition.y, screenPoint.z
                )
            );


        // The start position that OnMouseUp restores if no snap happens.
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
            // The spawned particle object is not tracked afterwards.
            GameObject particle = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
        }


        if ((arrowNext_position))
        {
            // Moves the arrow to the next target while the machine is held.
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
        if ((sprite_animator))
        {
            // Requires the sprite_animator object to carry a tk2dSpriteAnimator as well.
            sprite_animator.GetComponent<tk2dSpriteAnimator>().Play();
        }
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // With offset (1,0), a pointer at world (5,2) places the object at (6,2).
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        // No zone configured means the machine can be dragged but never fixed.
        if ((Rects.Length != 0))
        {

            // All four tests are strict, so the exact edge of the bounds is outside.
            if ((transform.position.x > Rects[0].GetComponent<Renderer>().bounds.min.x))
            {
                if ((transform.position.x < Rects[0].GetComponent<Renderer>().bounds.max.x))
                {

                    if ((transform.position.y > Rects[0].GetComponent<Renderer>().bounds.min.y))
                    {

                        if ((transform.position.y < Rects[0].GetComponent<Renderer>().bounds.max.y))
                        {
                            // Even inside the zone, fixing waits until this GameManager flag is
                            // false.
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
                                    // Position is copied in world space, rotation and scale as
                                    // local values.
                                    gameObject.transform.position = fixed_position.transform.position;
                                    gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                    gameObject.transform.localScale = fixed_position.transform.localScale;

                                    // The component is removed at the end of the frame, so Tool4
                                    // and ActionMoveEvent still run now; from then on OnMouseUp no
                                    // longer fires, keeping the fixed pose. Tool4 needs an object
                                    // named Scene4 with a Scene4 component.
                                    Destroy(gameObject.GetComponent<Machine1_Drag>());
                                    (GameObject.Find("Scene4").GetComponent<Scene4>()).Tool4();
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
        // Undoes an unsuccessful drag by restoring the press position.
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
            // Returns the arrow to this tool's own marker.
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
        if ((sprite_animator))
        {
            sprite_animator.GetComponent<tk2dSpriteAnimator>().Stop();
        }
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

    }


    /// <summary>
    /// Hides the arrow, stops its iTween motion, removes old DownArrowEffect and LeftArrowEffect
    /// components, moves it to (pX, pY) at z = 0, then adds a new DownArrowEffect and makes it
    /// visible.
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
    /// Stops sounds, particles, animators and the work area without moving the sprite or the arrow.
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

        // Hiding the arrow needs both the self marker and the arrow to be assigned.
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
        if ((sprite_animator))
        {
            sprite_animator.GetComponent<tk2dSpriteAnimator>().Stop();
        }

    }
}
