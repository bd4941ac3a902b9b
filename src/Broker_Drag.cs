/*
 * Fades a set of dust sprites while the object is held inside a target rectangle. Pressing starts
 * the attached AudioSource and particles. Each drag frame inside the first rectangle, while the
 * game manager flag is false, lowers every dust sprite's alpha until the first one reaches
 * color_Value. Then the effects stop, this component removes itself and the Up component is
 * enabled. Releasing earlier returns the object to its press position.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(PolygonCollider2D))]
public class Broker_Drag : MonoBehaviour
{
	#region Events
	
	
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	#endregion
	
	
	private Vector3 screenPoint;
	private Vector3 offset;
    /// <summary>
    /// Alpha removed per drag frame. OnMouseDrag runs every frame while the button is held, so the
    /// fade follows frame count, not mouse movement.
    /// </summary>
    public float minus_value = 0.008f;
	public static Vector2 setPosOnUP;
	public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    public GameObject[] Rects;
    public GameObject[] Dust;

   /// <summary>
   /// Threshold checked against Dust[0]. Starting at alpha 1 with minus_value 0.008 and color_Value
   /// 0.2, about 100 frames inside the rectangle bring it down to the threshold, and the next frame
   /// finishes the step.
   /// </summary>
   public float color_Value;
    public ParticleSystem blore_particles;

    
	void OnMouseDown()
	{
        // Keeps the grabbed point under the cursor; screenPoint is never assigned, so depth is 0.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        setPosOnUP = gameObject.transform.position;


        if (GetComponent<AudioSource>()) { GetComponent<AudioSource>().Play(); }
        if (blore_particles) { blore_particles.Play(); }

        if (Application.loadedLevel == 2)
		{


		}
		if (Application.loadedLevel == 3)
		{
		
		}
		if (Application.loadedLevel == 4)
		{
		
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
                            if(!GameManager.Instance.depthMaskObjectNotInstansited)
{
                            // Only Dust[0] decides; the others drop by the same step whatever
                            // their own alpha, and each colour's RGB is reset to white. Dust needs
                            // at least one element.
                            if (Dust[0].transform.GetComponent<SpriteRenderer>().color.a > color_Value)
                            {
                                for (int i = 0; i < Dust.Length; i++)
                                {
                                    Dust[i].transform.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, Dust[i].transform.GetComponent<SpriteRenderer>().color.a - minus_value);
                                }


                            }
                            else
                            {
                                // The effects are stopped here because OnMouseUp no longer runs
                                // once the component is gone; for the same reason the object stays
                                // put instead of snapping back.
                                if (GetComponent<AudioSource>()) { GetComponent<AudioSource>().Stop(); }
                                if (blore_particles) { blore_particles.Stop(); }
                                Destroy(gameObject.GetComponent<Broker_Drag>());
                                // Requires an Up component on this object.
                                gameObject.GetComponent<Up>().enabled = true;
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
	
	private void OnMouseUp()
	{
		Cursor.visible = true;

		gameObject.transform.position = setPosOnUP;
        if (GetComponent<AudioSource>()) { GetComponent<AudioSource>().Stop();}
        if (blore_particles) { blore_particles.Stop();}
        if (Application.loadedLevel == 2) 
		{

			
		}
		if (Application.loadedLevel == 3)
		{
		
		}
		if (Application.loadedLevel == 4)
		{
		
		}

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
