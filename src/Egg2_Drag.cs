/*
 * Drags the sprite with the pointer and locks it onto a target pose when it enters the bounds of
 * Rects[0] during a drag. Pressing saves the start point and grab offset, then starts audio,
 * particles and the sprite animation, moves the hint arrow forward and shows the held sprite.
 * Releasing returns the object to the saved point, stops that feedback and shows the resting
 * sprite. The Down, Move and Up events are raised at the end of their handlers for outside
 * listeners.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Egg2_Drag : MonoBehaviour
{
    /// <summary>
    /// Its z stays 0 because nothing writes to it, and that z is the depth used for every
    /// screen-to-world conversion here.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Shared by all Egg2_Drag instances; the last press sets it for everyone.
    /// </summary>
    public static Vector2 setPosOnUP;

    public GameObject[] Indication;
    public GameObject[] IndicationPosition;

    /// <summary>
    /// The drop area is Rects[0]'s Renderer bounds, and an empty array means the object can never
    /// snap.
    /// </summary>
    public GameObject[] Rects;
    public GameObject Particles;

    /// <summary>
    /// The target pose copied on a successful drop; without it the object is never locked in place.
    /// </summary>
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
    /// Runs once: plays the voice clip and shows the arrow at its resting spot.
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
        // Storing object-minus-pointer keeps the grab point fixed during the drag, e.g. object
        // (0,3) and pointer (0.2,3) give offset (-0.2,0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // OnMouseUp returns the object to this point.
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
            GameObject ab = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
        }

        if (arrowNext_position)
        {
            // While the object is held, the arrow points at the next spot instead of at the
            // object.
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

        // "Egg/3" is the held sprite loaded from Resources; the release swaps back to "Egg/2".
        gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Egg/3");
        if (ActionDownEvent != null)
        {
            ActionDownEvent.Invoke();
        }
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curPosition;

        // Both axes must lie strictly inside the bounds and depthMaskObjectNotInstansited must be
        // false; a point exactly on an edge does not count.
        if (Rects.Length != 0)
        {
            if (curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y && GameManager.Instance.depthMaskObjectNotInstansited == false)
                        {
                            Debug.Log("testtttt");
                            if (tool_fix_sound)
                            {
                                tool_fix_sound.Play();
                            }

                            if (Arrow)
                            {
                                // The arrow becomes fully transparent but stays active.
                                Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            }
                            if (fixed_position)
                            {
                                gameObject.transform.position = fixed_position.transform.position;
                                gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                gameObject.transform.localScale = fixed_position.transform.localScale;
                                // Removing this component ends its drag and release callbacks, so
                                // the snapped pose is not undone on release. The next line needs
                                // an Oil_Rotate component on this object.
                                Destroy(gameObject.GetComponent<Egg2_Drag>());
                                gameObject.GetComponent<Oil_Rotate>().enabled = true;
                            }
                        }
                    }
                }
            }
        }

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent.Invoke();
        }
    }
    public void OnMouseUp()
    {
        Cursor.visible = true;
        // Any drag that did not snap ends with the object back at its press position.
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
        // Restores the resting sprite that OnMouseDown replaced.
        gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Egg/2");
        if (ActionUpEvent != null)
        {
            ActionUpEvent.Invoke();
        }
    }

    /// <summary>
    /// Moves the arrow to (pX, pY) with a fresh DownArrowEffect, after hiding it, stopping its
    /// tweens and removing any DownArrowEffect or LeftArrowEffect. Skipped when Arrow is unset.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        if (Arrow)
        {
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            iTween.Stop(Arrow);
            if (Arrow.GetComponent<DownArrowEffect>() != null)
                Destroy(Arrow.GetComponent<DownArrowEffect>());

            if (Arrow.GetComponent<LeftArrowEffect>() != null)
                Destroy(Arrow.GetComponent<LeftArrowEffect>());

            Arrow.transform.position = new Vector2(pX, pY);
            Arrow.AddComponent<DownArrowEffect>();
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Turns off the working sound, particles, animation and work marker without moving the object
    /// or raising events. The arrow is hidden only if arrowSelf_position and Arrow are both set.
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
