/*
 * Mouse drag for a shower tool that plays effects while held and always springs back on release.
 * Press saves the position and offset, points the arrow at arrowNext_position, and starts the
 * object's own AudioSource and the particle systems. Dragging inside Rects[0] only hides the arrow
 * and never locks the tool. Release stops the effects and puts the arrow back at
 * arrowSelf_position.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Shower_Drag : MonoBehaviour {

	public GameObject Particles;
	private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Shared by all Shower_Drag instances; set on press, read on release.
    /// </summary>
    public static Vector2 setPosOnUP;  
	public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    public GameObject[] Rects;
	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;

    public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;        

	void Start()
    {
		if(arrowSelf_position)
		{
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}		
    }

    void OnMouseDown()
    {
        // The stored offset keeps the point that was clicked fixed under the cursor for the whole
        // drag.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;
		if(arrowNext_position)
		{
			downArrow (arrowNext_position.position.x, arrowNext_position.position.y);
		}

        // Uses the AudioSource on this object rather than an assigned field, and does nothing if
        // none is attached.
        if (GetComponent<AudioSource>())
        {
            GetComponent<AudioSource>().Play();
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
						// Arrow is part of the condition, so an unassigned arrow skips the hide
						// instead of failing. Being inside the rectangle has no other effect here.
						if (currentPosition.y < Rects [0].GetComponent<Renderer> ().bounds.max.y && !GameManager.Instance.depthMaskObjectNotInstansited && Arrow)
                        {
                            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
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
        // No lock state exists in this class, so each release returns the tool to its press
        // position.
        gameObject.transform.position = setPosOnUP;

        if (GetComponent<AudioSource>())
        {
            GetComponent<AudioSource>().Stop();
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

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}

	/// <summary>
	/// Hides and stops the arrow, swaps its effects for a single new DownArrowEffect at (pX, pY)
	/// with z set to 0, then makes it visible.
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
}
