/*
 * Lets the player drag a tool sprite with the mouse and lock it in place once its pivot enters the
 * first rectangle in Rects. OnMouseDown records the grab offset and start position, starts sounds
 * and particles, and moves the guide arrow to arrowNext_position. OnMouseDrag follows the cursor
 * and tests the target. OnMouseUp sends the tool back and returns the arrow to arrowSelf_position.
 * A successful lock snaps the tool onto fixed_position, destroys this component and calls Needle
 * on the Needle_Script of the object named needle_position. Each handler ends by raising its
 * matching event.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Needle_Drag : MonoBehaviour {

	private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Static, so every Needle_Drag instance shares it: each press overwrites it and the matching
    /// release reads it back.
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
        // Keeps the grab point under the cursor. For example, an object at (2, 1) grabbed at (1.5,
        // 0.5) gives an offset of (0.5, 0.5), so moving the cursor to (3, 2) puts the object at
        // (3.5, 2.5).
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

		if (GetComponent<tk2dSpriteAnimator> ())
		{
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

        // Adding the offset also restores the object's own z, since the offset carries the depth
        // difference.
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;

        gameObject.transform.position = currentPosition;

		// Only Rects[0] is tested, against the pivot, with strict comparisons, so a pivot exactly
		// on an edge misses. The test is skipped while
		// GameManager.Instance.depthMaskObjectNotInstansited is true.
		if (Rects.Length!=0)
        {
			if (currentPosition.x > Rects [0].GetComponent<Renderer> ().bounds.min.x)
            {
				if (currentPosition.x < Rects [0].GetComponent<Renderer> ().bounds.max.x)
                {
					if (currentPosition.y > Rects [0].GetComponent<Renderer> ().bounds.min.y)
                    {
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

							// Without fixed_position the tool never locks: the sound and arrow
							// hiding repeat on every drag frame inside the rectangle, and release
							// still returns the tool.
							if(fixed_position)
							{
                                gameObject.transform.position = fixed_position.transform.position;
                                gameObject.transform.localRotation = fixed_position.transform.localRotation;
                                gameObject.transform.localScale = fixed_position.transform.localScale;

                                // Stops what OnMouseDown started, because OnMouseUp will not run
                                // on this component once it is destroyed.
                                Functionality_Off();
                                // Destroy is deferred to the end of the frame, so the rest of this
                                // method, including ActionMoveEvent, still runs.
                                Destroy(gameObject.GetComponent<Needle_Drag>());

                                GameObject.Find("needle_position").GetComponent<Needle_Script>().Needle();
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
	/// Hides the arrow, stops its iTween motion and removes any Down or Left effect. It then moves
	/// the arrow to (pX, pY) with z set to 0 and shows it with one fresh DownArrowEffect.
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

        // Hides the arrow only when arrowSelf_position is also assigned.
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
