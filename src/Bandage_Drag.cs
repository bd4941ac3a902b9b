/*
 * Lets the player drag an object with the mouse and snaps it back to where the press began when
 * the button is released. Pressing starts the object's sounds, particles and tk2d animator, shows
 * Where_To_Tool_Work, and moves the guide arrow from arrowSelf_position to arrowNext_position;
 * releasing reverses each of these. If a drag enters the first rectangle while the game manager
 * flag is false and fixed_position is set, the object takes that pose. This component then removes
 * itself and calls Tool3 on the Six_Stitching found on the object named 6th_Scene.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Bandage_Drag : MonoBehaviour
{
	/// <summary>
	/// Raised at the end of the press, each drag frame and the release handlers in turn; each is
	/// null when nothing subscribes, hence the null checks before every call.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Never assigned here, so its z stays 0 and every screen-to-world conversion below uses depth
	/// 0.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press time, which keeps the grab point
	/// under the cursor: an object at (2,1) with the cursor at (1.5,0.5) gives (0.5,0.5), and a
	/// later cursor at (3,2) puts the object at (3.5,2.5).
	/// </summary>
	private Vector3 offset;
	
	/// <summary>
	/// Static, so one press position is shared by every Bandage_Drag. Storing it as a Vector2 drops
	/// z, so the snap back on release sets z to 0.
	/// </summary>
	public static Vector2 setPosOnUP;
	public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    /// <summary>
    /// Only the first element is used, as a drop rectangle taken from its Renderer bounds.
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
    
    void Start()
    {
        if(tool_voice_sound) { tool_voice_sound.Play(); }

        if(arrowSelf_position)
        {
        	downArrow(arrowSelf_position.position.x,arrowSelf_position.position.y);
        }
    }
    
	void OnMouseDown()
	{
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        setPosOnUP = gameObject.transform.position;

        if (tool_working_sound) { tool_working_sound.Play(); }
        if (shower_particles) { shower_particles.Play(); }
        if (mobility_particles) { mobility_particles.Play(); }
        if (Particles)
        {
            GameObject particleObject = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
        }
        if(arrowNext_position)
        {
        	downArrow(arrowNext_position.position.x,arrowNext_position.position.y);
        }

        if (GetComponent<tk2dSpriteAnimator>()) { GetComponent<tk2dSpriteAnimator>().Play(); }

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

		gameObject.transform.position = curPosition;
        
        
        if (Rects.Length != 0)
        {
            // Strict comparisons on both axes: a position exactly on the rectangle edge does not
            // count as inside.
            if (curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
            {
                
                if (curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
                {
                    
                    if (curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)
                    {
                        
                        if (curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y)
                        {
                            // Snapping happens only while this game manager flag is false.
                            if(!GameManager.Instance.depthMaskObjectNotInstansited)
                            {
                            Debug.Log("testtttt");
                            if (tool_fix_sound) { tool_fix_sound.Play(); }
                            if(Arrow)
                            {
                            Arrow.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
                            }

                                if(fixed_position)
                                {
                                    gameObject.transform.position = fixed_position.transform.position;
                                    gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                    gameObject.transform.localScale = fixed_position.transform.localScale;
                                	// Destroy takes effect at frame end, so the rest of this
                                	// method still runs and ActionMoveEvent still fires.
                                	// Afterwards OnMouseUp is no longer called, so the object
                                	// keeps the fixed pose instead of returning to setPosOnUP. The
                                	// working sound, particles and animator started on press are
                                	// not stopped by this path; Functionality_Off stops them.
                                	Destroy(gameObject.GetComponent<Bandage_Drag>());
                        			// Finds the scene controller by object name on each call, so
                        			// an object named 6th_Scene carrying Six_Stitching must exist.
                        			GameObject.Find("6th_Scene").GetComponent<Six_Stitching>().Tool3();
                                }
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
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
	}
	
	public void OnMouseUp()
	{
		Cursor.visible = true;

		// Returns the object to where the press began; this happens only while the component still
		// exists, so not after a successful snap.
		gameObject.transform.position = setPosOnUP;
    
        if (tool_working_sound) { tool_working_sound.Stop(); }
        if (shower_particles) { shower_particles.Stop(); }
        if (mobility_particles) { mobility_particles.Stop(); }
        if(arrowSelf_position) 
        {
        	downArrow(arrowSelf_position.position.x,arrowSelf_position.position.y);
        }
        
        if (GetComponent<tk2dSpriteAnimator>()) { GetComponent<tk2dSpriteAnimator>().Stop(); }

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
	/// Restarts the guide arrow at (pX, pY). It hides the arrow, stops its tweens, strips any
	/// DownArrowEffect or LeftArrowEffect, moves it, attaches a fresh DownArrowEffect and shows it
	/// again. Does nothing when Arrow is unset.
	/// </summary>
	public void downArrow(float pX, float pY)
  {
    if(Arrow)
    {
     Arrow.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);         
     iTween.Stop (Arrow);
     if(Arrow.GetComponent<DownArrowEffect>() != null)
    {
     // Destroy is deferred to the end of the frame, so the old effect still exists alongside the
     // new one until then.
     Destroy(Arrow.GetComponent<DownArrowEffect>());                
    }

    if(Arrow.GetComponent<LeftArrowEffect>() != null)
    {
     Destroy(Arrow.GetComponent<LeftArrowEffect>());
    }
    
   // Assigning a Vector2 to a position sets z to 0.
   Arrow.transform.position = new Vector2(pX,pY);
   Arrow.AddComponent<DownArrowEffect>();     
   Arrow.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
    }
  }


    /// <summary>
    /// Stops everything OnMouseDown starts, without moving the object or raising events. The arrow
    /// is hidden only when both arrowSelf_position and Arrow are set.
    /// </summary>
    public void Functionality_Off()
    {
        if (tool_working_sound) { tool_working_sound.Stop(); }
        if (shower_particles) { shower_particles.Stop(); }
        if (mobility_particles) { mobility_particles.Stop(); }


        if (arrowSelf_position && Arrow)
        {
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }

        if (GetComponent<tk2dSpriteAnimator>()) { GetComponent<tk2dSpriteAnimator>().Stop(); }
        if (Where_To_Tool_Work)
        {
            Where_To_Tool_Work.SetActive(false);
        }
    }

}
