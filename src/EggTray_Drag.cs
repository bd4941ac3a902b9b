/*
 * Lets the player drag this sprite with the mouse. While it is being dragged, once its position
 * enters the first target renderer's bounds, it locks to a preset pose and tells the scene to go
 * on through Scene1.Tool3. A press records the grab offset and the return point, starts the
 * sounds, particles, animation and work-area object, and moves the guide arrow to its next spot.
 * Each drag frame moves the object and tests the target, and release snaps it back and undoes the
 * press effects. Each mouse handler raises its matching event after its own work.
 */
using System;

using UnityEngine;


using UnityEngine.UI;

[RequireComponent(typeof(PolygonCollider2D))]

public class EggTray_Drag : MonoBehaviour

{

    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing in this class assigns
    /// it.
    /// </summary>
    private Vector3 screenPoint;

    /// <summary>
    /// World-space gap between the object and the cursor at press time, kept so the object does not
    /// jump onto the cursor while dragged.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Static, so every EggTray_Drag instance shares one slot: OnMouseDown writes the position here
    /// and OnMouseUp moves the object back to it. Storing into a Vector2 drops z, so the return
    /// sets z to 0.
    /// </summary>
    public static Vector2 setPosOnUP;

    public GameObject[] Indication;

    public GameObject[] IndicationPosition;

    /// <summary>
    /// Only element 0 is used: its Renderer bounds form the drop zone tested in OnMouseDrag, and an
    /// empty array turns the test off.
    /// </summary>
    public GameObject[] Rects;

    public GameObject Particles;

    /// <summary>
    /// Pose taken on success; without it the fix sound plays and the arrow hides on each frame in
    /// the zone, but the object stays draggable.
    /// </summary>
    public GameObject fixed_position;

    public AudioSource tool_voice_sound;

    public AudioSource tool_fix_sound;

    public AudioSource tool_working_sound;

    public GameObject Where_To_Tool_Work;

    public GameObject Arrow;

    /// <summary>
    /// Arrow spot used at start and after each release; arrowNext_position is where the arrow goes
    /// while the object is held.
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
    /// Plays the intro voice once and parks the arrow at its home spot.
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

        // Example: object at (2, 1) and cursor world point at (1.5, 1) give offset (0.5, 0), so
        // the grabbed point stays under the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
       new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Saved before anything moves the object, so OnMouseUp can return it here.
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
            // A new clone on each press; this script keeps no reference to it and never removes
            // it.
            Instantiate(Particles, gameObject.transform.position, Quaternion.identity);

        }




        // Moves the hint to the next target while the tool is held.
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
        // Listeners run after all the press effects above.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }


    void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Cursor world point plus the press offset: with offset (0.5, 0) and the cursor at (3, 2),
        // the object goes to (3.5, 2).
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        gameObject.transform.position = currentPosition;





        // Drop test on the Rects[0] renderer bounds with strict comparisons, so a point exactly on
        // an edge fails; bounds x from -1 to 1 and y from 0 to 2 accept (0.5, 1). It also needs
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



                            // The snap, the removal of this component and the Tool3 call happen
                            // only here; once the component is gone, this script stops handling
                            // the object.
                            if (fixed_position)
                            {


                                gameObject.transform.position = fixed_position.transform.position;
                                gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                gameObject.transform.localScale = fixed_position.transform.localScale;



                                Destroy(gameObject.GetComponent<EggTray_Drag>());

                                // Requires a scene object named Scene1 that carries the Scene1
                                // component; Tool3 starts the scene's closing tweens.
                                GameObject.Find("Scene1").GetComponent<Scene1>().Tool3();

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


        // Raised on every drag frame, including the one that placed the object.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }



    /// <summary>
    /// Returns the object to the spot saved on press and reverses the press effects; the spawned
    /// Particles clone is left alone.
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
            // Brings the arrow back home after the press moved it to arrowNext_position.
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
    /// Resets the hint arrow at (pX, pY): it hides it, stops its tweens and removes any
    /// DownArrowEffect or LeftArrowEffect, then adds a fresh DownArrowEffect and shows it. The
    /// position is built as a Vector2, so the arrow's z becomes 0.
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
    /// Same shutdown as OnMouseUp for the sounds, particles, animator and work area, but it leaves
    /// the object where it is. It hides the arrow rather than moving it, and only when
    /// arrowSelf_position is set, and it raises no event.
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
