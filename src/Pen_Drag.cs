/*
 * Drag handler for a pen tool that follows the cursor and snaps into a target rectangle. Press
 * saves the start position and grab offset, starts sound, particles and the tk2dSpriteAnimator,
 * and points the arrow at arrowNext_position. Drag moves the tool and checks whether its pivot
 * lies inside Rects[0]. Release restores the start position and stops those effects. A lock onto
 * fixed_position removes this component and calls Tool3 on the Five component of the object named
 * 5th_Scene. After that, releases no longer move the tool back.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Pen_Drag : MonoBehaviour {

	private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// One value per class, shared by all Pen_Drag instances and rewritten on each press.
    /// </summary>
    public static Vector2 setPosOnUP;  
	public GameObject[] Indication;
    public GameObject[] IndicationPosition;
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

    public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;        

	void Start()
    {
		if(tool_voice_sound)
		{
			tool_voice_sound.Play ();
		}

		if(arrowSelf_position)
		{
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
    }

    void OnMouseDown()
    {
        // The offset is the object position minus the cursor's world point. For example, an object
        // at (4, 2) clicked at (3, 2) stores (1, 0), so the object stays one unit right of the
        // cursor while dragging.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;
        
		if(tool_working_sound)
		{
			tool_working_sound.Play ();
		}

		if(shower_particles)
		{
			shower_particles.Play ();
		}

		if(mobility_particles)
		{
			mobility_particles.Play ();
		}

		if (Particles)
        {
            GameObject part2 = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
        }

		if(arrowNext_position)
		{
			downArrow (arrowNext_position.position.x, arrowNext_position.position.y);
		}
				
		// Animation runs only while the pen is held; OnMouseUp stops it.
		if (GetComponent<tk2dSpriteAnimator> ())
		{
			GetComponent<tk2dSpriteAnimator>().Play ();
		}        

		if (Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive (true);
		}

        if (ActionDownEvent != null) {
			ActionDownEvent ();
        }
	}

    void OnMouseDrag()
    {        
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;

        gameObject.transform.position = currentPosition;

		if (Rects.Length!=0)
        {
			if (currentPosition.x > Rects [0].GetComponent<Renderer> ().bounds.min.x)
            {
				if (currentPosition.x < Rects [0].GetComponent<Renderer> ().bounds.max.x)
                {
					if (currentPosition.y > Rects [0].GetComponent<Renderer> ().bounds.min.y)
                    {
						// The pivot must be strictly inside the bounds of Rects[0]'s Renderer, and
						// the GameManager flag must be false.
						if (currentPosition.y < Rects [0].GetComponent<Renderer> ().bounds.max.y && !GameManager.Instance.depthMaskObjectNotInstansited)
                        {
							Debug.Log ("testtttt");
                            
							if(tool_fix_sound)
							{
								tool_fix_sound.Play ();
							}

                            if(Arrow)
                            {
                                Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            }

							// Without fixed_position nothing is locked, so the fix sound replays
							// on every drag frame inside the rectangle.
							if(fixed_position)
							{
                                gameObject.transform.position = fixed_position.transform.position;
                                gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                gameObject.transform.localScale = fixed_position.transform.localScale;

                                // Removing the component ends further mouse handling for this
                                // tool, so the snapped pose is kept. The removal takes effect
                                // after this frame.
                                Destroy(gameObject.GetComponent<Pen_Drag>());

                                GameObject.Find("5th_Scene").GetComponent<Five>().Tool3();
                            }                           
                        }
                    }
                }
            }	
		}

        if(Application.loadedLevel == 3)
        {
        }

        if(Application.loadedLevel == 4)
        { 
        }

		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	public void OnMouseUp()
    {  
        Cursor.visible = true;
        // Every release that reaches this handler returns the pen to where the press began.
        gameObject.transform.position = setPosOnUP;

		if(tool_working_sound)
		{
			tool_working_sound.Stop ();
		}

		if(shower_particles)
		{
			shower_particles.Stop();
		}

		if(mobility_particles)
		{
			mobility_particles.Stop();
		}

		if(arrowSelf_position)
		{
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}

		if (GetComponent<tk2dSpriteAnimator> ())
		{
			GetComponent<tk2dSpriteAnimator>().Stop ();
		}

		if (Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive (false);
		}

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}

	/// <summary>
	/// Replaces any Down or Left arrow effect with a new DownArrowEffect at (pX, pY). The arrow
	/// stays hidden while iTween is stopped and the old effects are removed.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		if(Arrow)
		{
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			iTween.Stop(Arrow);

            if(Arrow.GetComponent<DownArrowEffect>() != null)
            {
              Destroy(Arrow.GetComponent<DownArrowEffect>());
            }

            if(Arrow.GetComponent<LeftArrowEffect>() != null)
            {
                Destroy(Arrow.GetComponent<LeftArrowEffect>());
            }

            Arrow.transform.position = new Vector2(pX, pY); 
            Arrow.AddComponent<DownArrowEffect>();
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
	}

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

        // The arrow's alpha is cleared only when both arrowSelf_position and Arrow are set.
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
