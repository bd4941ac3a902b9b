/*
 * Drags an object with the mouse, playing its AudioSource and spawning a particle prefab on press,
 * and returns it to the press position on release. The guide arrow sits at arrowSelf_position at
 * start and after release, and at arrowNext_position while held. Entering the first rectangle
 * while the game manager flag is false only hides the arrow. CollissionScript completes the step
 * by calling the public OnMouseUp and then destroying this component.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Cloth_Drag : MonoBehaviour
{
    public GameObject Particles;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Never assigned, so the screen-to-world depth is 0.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;

	/// <summary>
	/// Static: shared by all Cloth_Drag instances; storing it as a Vector2 drops z.
	/// </summary>
	public static Vector2 setPosOnUP;
	public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    public GameObject[] Rects;
    public GameObject Arrow;
    public Transform arrowSelf_position;
    public Transform arrowNext_position;
    
    void Start()
    {
        if(arrowSelf_position)
        {
        	downArrow(arrowSelf_position.position.x,arrowSelf_position.position.y);
        }
    }
	void OnMouseDown()
	{
        // Later positions are the cursor's world point plus this offset, so the grab point stays
        // under the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        setPosOnUP = gameObject.transform.position;

        if (GetComponent<AudioSource>()) { GetComponent<AudioSource>().Play(); }
        if (Particles)
        {
            GameObject particleObject = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
        }
       if(arrowNext_position)
        {
        	downArrow(arrowNext_position.position.x,arrowNext_position.position.y);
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

                        if (curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y)
                        {
                            // Hides the arrow on each frame spent inside the rectangle; it
                            // reappears on release because OnMouseUp calls downArrow.
                            if(!GameManager.Instance.depthMaskObjectNotInstansited && Arrow)
                        {
                            Arrow.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
                        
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
		// Also reached when CollissionScript calls this directly, so the object returns and the
		// arrow moves back even without a real release.
		gameObject.transform.position = setPosOnUP;
		
		if (GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().Stop();
		}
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
  /// Resets the arrow: hides it, stops its tweens, swaps any old effect scripts for a fresh
  /// DownArrowEffect at (pX, pY) with z 0, then shows it. Does nothing without Arrow.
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
