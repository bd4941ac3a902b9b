/*
 * Lets the player drag a capture tool whose BoxCollider2D receives the mouse. Its pivot is snapped
 * into place once it enters Rects[0]. A press saves the start position and offset, plays the
 * attached AudioSource and particles, and moves the guide arrow ahead to arrowNext_position. A
 * successful drag copies fixed_position's pose, deletes this component and calls Tool1 on the
 * Seven_Script of the object named 7th_Scene. Otherwise a release restores the start position and
 * the arrow's own spot.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Sicer_Capture_Drag : MonoBehaviour {
	
	private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Static, so each class keeps one value across its instances, overwritten on every press.
    /// </summary>
    public static Vector2 setPosOnUP;  
	public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    public GameObject[] Rects;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;
	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;
	public GameObject Particles;
	public GameObject fixed_position;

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
        // The offset keeps the tool at the same distance from the cursor that it had when pressed.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;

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

		if(arrowNext_position)
		{
			downArrow (arrowNext_position.position.x, arrowNext_position.position.y);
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
						// Strict bounds checks on the pivot alone, ignored while the GameManager
						// flag is true.
						if (currentPosition.y < Rects [0].GetComponent<Renderer> ().bounds.max.y && !GameManager.Instance.depthMaskObjectNotInstansited)
                        {
                            // Reads fixed_position with no check, so it is expected to be assigned
                            // before a drag can reach the target.
                            gameObject.transform.position = fixed_position.transform.position;
                            gameObject.transform.localRotation = fixed_position.transform.localRotation;
                            gameObject.transform.localScale = fixed_position.transform.localScale;

                            // OnMouseUp will not fire on the destroyed component, so the tool
                            // keeps the snapped pose; the destruction completes after this frame.
                            Destroy(gameObject.GetComponent<Sicer_Capture_Drag>());

                            GameObject.Find("7th_Scene").GetComponent<Seven_Script>().Tool1();
                        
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
        // Restores the press position on every release while the component still exists.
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
	/// Clears old arrow effects and tweens, then shows the arrow at (pX, pY) with a new
	/// DownArrowEffect.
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
