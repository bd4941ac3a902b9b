/*
 * Drags an object with the mouse and returns it to its press position on release, using a 3D
 * BoxCollider for the mouse handlers. Pressing moves the guide arrow to the target spot, starts
 * the shower particles and spawns a particle prefab; releasing stops the particles and moves the
 * arrow back. A drag that enters the first rectangle while the game manager flag is false snaps
 * the object to fix_position's pose and removes this component. It then calls Tool3 on the
 * Forth_Script found on the object named 4th_Scene.
 */
using System;
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Bp_Drag : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Never assigned, so the conversion depth below is always 0.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	
	/// <summary>
	/// Static and shared by every Bp_Drag, so a later press on any of them overwrites it; the
	/// Vector2 drops z.
	/// </summary>
	public static Vector2 setPosOnUP;
	public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    public GameObject[] Rects;
    public ParticleSystem shower_particles;
    public GameObject Particles;
    public AudioSource tool_voice_sound;
    public AudioSource tool_fix_sound;

    public GameObject fix_position;
    public GameObject Arrow;

    public Transform arrowSelf_position;
    public Transform arrowNext_position;
    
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
        // The offset keeps the grabbed point under the cursor for the whole drag.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        setPosOnUP = gameObject.transform.position;


        if(arrowNext_position)
        {
        	downArrow(arrowNext_position.position.x,arrowNext_position.position.y);
        }

        if (shower_particles) {shower_particles.Play();}
        if (Particles)
        {
            GameObject particleObject = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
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
            if (curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
            {

                if (curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
                {

                    if (curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)
                    {

                        // Strict bounds: a position on the rectangle edge counts as outside.
                        if (curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y)
                        {
                            if(!GameManager.Instance.depthMaskObjectNotInstansited)
                            {
                            if (tool_fix_sound) { tool_fix_sound.Play(); }
                            // fix_position and Arrow are used without null checks here, so both
                            // must be assigned for the snap to complete.
                            gameObject.transform.position = fix_position.transform.position;
                            gameObject.transform.localRotation = fix_position.transform.localRotation;
                            gameObject.transform.localScale = fix_position.transform.localScale;
                            // The removal lands at frame end. After it OnMouseUp is not called, so
                            // the object stays at the snapped pose and the release path does not
                            // stop the shower particles.
                            Destroy(gameObject.GetComponent<Bp_Drag>());
                            Arrow.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
                            GameObject.Find("4th_Scene").GetComponent<Forth_Script>().Tool3();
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
	
	private void OnMouseUp()
	{
		Cursor.visible = true;
		// Snaps back to the press position; z becomes 0 through the Vector2.
		gameObject.transform.position = setPosOnUP;
        if (shower_particles) { shower_particles.Stop(); }
        if(arrowSelf_position) 
        {
        	downArrow(arrowSelf_position.position.x,arrowSelf_position.position.y);
        }

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
	}

	/// <summary>
	/// Resets the arrow: hides it, stops its tweens, replaces any effect scripts with a fresh
	/// DownArrowEffect at (pX, pY), then shows it. Skipped when Arrow is unset.
	/// </summary>
	public void downArrow(float pX, float pY)
  {
    if(Arrow)
    {
     Arrow.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);         
     iTween.Stop (Arrow);
     if(Arrow.GetComponent<DownArrowEffect>() != null)
    {
     Destroy(Arrow.GetComponent<DownArrowEffect>());                
    }

    if(Arrow.GetComponent<LeftArrowEffect>() != null)
    {
     Destroy(Arrow.GetComponent<LeftArrowEffect>());
    }
    
   Arrow.transform.position = new Vector2(pX,pY);
   Arrow.AddComponent<DownArrowEffect>();     
   Arrow.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
    }
  }
}
