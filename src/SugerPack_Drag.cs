/*
 * Lets the player drag this sprite with the mouse. While it is being dragged, once its position
 * enters the first target renderer's bounds, it locks to a preset pose and calls Scene1.Tool1,
 * which unlocks the next item. A press stores the grab offset and the return point, starts the
 * sounds, particles, animation and work-area object, and moves the guide arrow forward. Each drag
 * frame moves the object and checks the target, and release returns it and undoes the press
 * effects. Each mouse handler raises its matching event after its own work.
 */
using System;

using UnityEngine;


using UnityEngine.UI;

[RequireComponent(typeof(PolygonCollider2D))]

public class SugerPack_Drag : MonoBehaviour

{

    /// <summary>
    /// Only z is read, as the depth for ScreenToWorldPoint; nothing here assigns it.
    /// </summary>
    private Vector3 screenPoint;

    /// <summary>
    /// Gap between the object and the cursor at press time, so the object moves with the cursor
    /// without jumping.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Static, so it is shared by every SugerPack_Drag instance. Set on press and restored on
    /// release; being a Vector2, the restore sets z to 0.
    /// </summary>
    public static Vector2 setPosOnUP;

    public GameObject[] Indication;

    public GameObject[] IndicationPosition;

    /// <summary>
    /// Only the first element's Renderer bounds are tested; an empty array means the item can never
    /// be placed.
    /// </summary>
    public GameObject[] Rects;

    public GameObject Particles;

    /// <summary>
    /// Pose copied on a successful drop; if unset, the object is never locked and the fix sound
    /// repeats each frame in the zone.
    /// </summary>
    public GameObject fixed_position;

    public AudioSource tool_voice_sound;

    public AudioSource tool_fix_sound;

    public AudioSource tool_working_sound;

    public GameObject Where_To_Tool_Work;

    public GameObject Arrow;

    /// <summary>
    /// Home arrow spot for start and release; arrowNext_position is used while dragging.
    /// </summary>
    public Transform arrowSelf_position;

    public Transform arrowNext_position;

    public ParticleSystem shower_particles;

    public ParticleSystem mobility_particles;

    /// <summary>
    /// membership of 1, this user press the tools and held on  side
    /// </summary>
    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    /// <summary>
    /// the set is released 3
    /// </summary>
    public event Action ActionUpEvent;



    /// <summary>
    /// Plays the voice cue once and puts the arrow at its home spot.
    /// </summary>
    void Start()
    {
        if (tool_voice_sound)
        {
            tool_voice_sound.Play();

        }


        if (arrowSelf_position)
        {
            downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);

        }

    }



    void OnMouseDown()
    {

        // Example: object at (0, 3) and cursor world point at (-1, 2) give offset (1, 1).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
       new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Taken before any movement so release can return here.
        setPosOnUP = gameObject.transform.position;



        if (tool_working_sound)
        {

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

        if (Particles)
        {
            // Spawned per press; this script neither tracks nor destroys the clone.
            Instantiate(Particles, gameObject.transform.position, Quaternion.identity);

        }




        // Shows the hint at the next target during the hold.
        if (arrowNext_position)
        {
            downArrow(arrowNext_position.position.x, arrowNext_position.position.y);

        }

        if (GetComponent<tk2dSpriteAnimator>())
        {
            GetComponent<tk2dSpriteAnimator>().Play();
        }


        if (Where_To_Tool_Work)
        {
            Where_To_Tool_Work.SetActive(true);

        }
        // Listeners run after the press effects above.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }



    void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // With offset (1, 1) and the cursor at (2, 0), the object goes to (3, 1).
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        gameObject.transform.position = currentPosition;





        // Strict bounds test on Rects[0], so a point on an edge fails; bounds x from -2 to 2 and y
        // from -1 to 1 accept (1, 0). It also requires
        // GameManager.Instance.depthMaskObjectNotInstansited to be false.
        if (Rects.Length != 0)
        {
            if (currentPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
            {
                if (currentPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
                {
                    if (currentPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)
                    {
                        if (currentPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y &&
                              GameManager.Instance.depthMaskObjectNotInstansited == false)
                        {
                            Debug.Log("testtttt");

                            if (tool_fix_sound)
                            {
                                tool_fix_sound.Play();
                            }

                            if (Arrow)
                            {
                                Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            }



                            // Snap, self-removal and the Tool1 call happen only with
                            // fixed_position set; removing this component keeps the placed item
                            // from being dragged again.
                            if (fixed_position)
                            {


                                gameObject.transform.position = fixed_position.transform.position;
                                gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                gameObject.transform.localScale = fixed_position.transform.localScale;



                                Destroy(gameObject.GetComponent<SugerPack_Drag>());

                                // Requires a scene object named Scene1 with the Scene1 component;
                                // Tool1 unlocks the item at Arrays[3].
                                GameObject.Find("Scene1").GetComponent<Scene1>().Tool1();

                            }

                        }
                    }

                }
            }
        }




        if (Application.loadedLevel == 3)
        {
        }


        if (Application.loadedLevel == 4)
        {
        }


        // Raised on every drag frame, the placing one included.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }



    /// <summary>
    /// Returns the object to the press position and undoes the press effects; the spawned Particles
    /// clone stays.
    /// </summary>
    public void OnMouseUp()
    {

        Cursor.visible = true;
        gameObject.transform.position = setPosOnUP;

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






        if (arrowSelf_position)
        {
            // Moves the arrow back home from the next-target spot.
            downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);

        }


        if (GetComponent<tk2dSpriteAnimator>())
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
    /// Resets the arrow at (pX, pY): it hides it, stops its tweens and removes both arrow effect
    /// types, then adds a fresh DownArrowEffect and shows it. The Vector2 position makes the
    /// arrow's z 0.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        if (Arrow)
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
    /// Stops the same effects as OnMouseUp, but leaves the object in place and raises no event. It
    /// hides the arrow only when both arrowSelf_position and Arrow are set.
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
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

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
