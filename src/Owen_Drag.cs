/*
 * Makes the attached object draggable with the mouse, and runs a set of sound, particle, arrow and
 * animation effects for the time it is held. OnMouseDown records where the press began and turns
 * the effects on. OnMouseDrag moves the object and, if it lands inside the first Rects area, snaps
 * it onto fixed_position and removes this component. OnMouseUp sends the object back to where the
 * press began and turns the effects off. Each of the three handlers ends by raising its matching
 * event.
 */
using UnityEngine;

//registers the script to the PolygonCollider2D, the object wont have the script otherwise, warns you its needed if you must instead
[RequireComponent(typeof(PolygonCollider2D))]
public class Owen_Drag: MonoBehaviour 
{

    /// <summary>
    /// Each event takes no arguments and is raised last in the press, drag-frame and release
    /// handlers, after this component's own effects; the null checks below skip the call when
    /// nothing is subscribed.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Never assigned in this class, so its z stays 0, and that is the depth used for every
    /// screen-to-world conversion below.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// The world-space gap between the object and the pointer at press time; adding it back while
    /// dragging keeps the grabbed point under the pointer.
    /// </summary>
    private Vector3 offset;
    
    /// <summary>
    /// Static, so all Owen_Drag instances share one value: each press overwrites it, and each
    /// release moves the released object to whatever value it holds.
    /// </summary>
    public static Vector2 setPosOnUP;
    public GameObject[] Indication;
    public GameObject[] IndicationPosition;
 
    /// <summary>
    /// Only element 0 is used; its Renderer bounds define the drop area that fixes the tool in
    /// place.
    /// </summary>
    public GameObject[] Rects;
    public GameObject Particles;
    /// <summary>
    /// On a successful drop its position, local rotation and local scale are copied onto this
    /// object.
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
	// Use this for initialization
    void Start()
    {
        // When the scene starts, the voice clip plays and the arrow is placed at this tool's own
        // marker.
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
        // For example, an object at (2, 1) pressed at world point (1.5, 1) gets offset (0.5, 0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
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
            // A new copy is made on each press at the object's position; the reference is not
            // kept, so nothing here removes it.
            GameObject particleInstance = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
        }
        if (arrowNext_position)
        {
            // While the object is held, the arrow points at the next marker, and release puts it
            // back at arrowSelf_position.
            downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
        }

        if (GetComponent<tk2dSpriteAnimator>() != null)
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
        // Continuing the example, if the pointer moves to world (3, 2), the object goes to (3.5,
        // 2).
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curPosition;


         // An empty array skips the drop test; otherwise Rects[0] must carry a Renderer.
         if (Rects.Length != 0)
         {

             // The comparisons are strict and use x and y only, so a point exactly on an edge does
             // not count and z is ignored.
             if (curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
             {
                 if (curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
                 {

                     if (curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)
                     {

                         if (curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y)
                         {
                             // Fixing happens only while this GameManager flag is false.
                             if (GameManager.Instance.depthMaskObjectNotInstansited == false)
                             {
                                 Debug.Log("testtttt");

                                 if (tool_fix_sound)
                                 {
                                     tool_fix_sound.Play();
                                 }
                                 if (Arrow)
                                 {
                                     Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
                                 }

                                 // Without fixed_position nothing snaps and the component stays,
                                 // so the sound and arrow hiding repeat on every drag frame spent
                                 // inside the area.
                                 if (fixed_position)
                                 {
                                     gameObject.transform.position = fixed_position.transform.position;
                                     gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                     gameObject.transform.localScale = fixed_position.transform.localScale;
                                     // Once this component is gone its OnMouseUp no longer runs,
                                     // so the object stays at the fixed spot. Destroy takes effect
                                     // at the end of the frame, so the rest of this method,
                                     // including ActionMoveEvent, still runs now.
                                     Destroy(gameObject.GetComponent<Owen_Drag>());

                                     // Needs an active object named "Owen" that has an Owen
                                     // component; Find returns null for a missing or inactive
                                     // object.
                                     GameObject.Find("Owen").GetComponent<Owen>().A();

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
        Cursor.visible = true; //마우스와 그래픽커서와 일반 커서가 동시에 보이는 것을 방지하기 위해 쓴 것이다. Follow Cursor가 Enable됬을때 일반 커서를 꺼야 제대로 커서가 시각적으로 표현되고  Follow Cursor가 Disable됬을때는 일반 커서를 키면 된다.

        // Returns the object to setPosOnUP, which was recorded at the start of the latest press.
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

        if (GetComponent<tk2dSpriteAnimator>() != null)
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
    /// Moves the arrow to (pX, pY) and restarts its effect. The arrow is hidden first, its iTween
    /// tweens are stopped and any arrow effect components are removed. After it is placed, a new
    /// DownArrowEffect is added and the arrow is made visible again.
    /// </summary>
    public void downArrow(float pX, float pY) {
        if (Arrow)
        {
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            iTween.Stop(Arrow);
            //destroy하면 update method에 반응하면 destryoed되지 않는 경우가 있으므로 getcomponent로 체크를 한후 destroy하도록한다.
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
    /// Turns off the same effects as OnMouseUp, but leaves the object where it is, does not move
    /// the arrow and raises no event.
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

        // The arrow is hidden only when arrowSelf_position is also set.
        if (arrowSelf_position && Arrow)
        {
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        }

        if (GetComponent<tk2dSpriteAnimator>() != null)
        {
            GetComponent<tk2dSpriteAnimator>().Stop();
        }

        if (Where_To_Tool_Work)
        {
            Where_To_Tool_Work.SetActive(false);
        }


    }
}
