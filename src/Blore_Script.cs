/*
 * Lets the player drag the object and snaps it back to where it was picked up on release, with
 * sound and particles while held. In level 2, dragging with the pointer inside Rects[0]'s bounds
 * fades all Dust sprites step by step until Dust[0] is faint enough, then removes the script. Each
 * mouse handler raises its matching event last, after its own work.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]


public class Blore_Script : MonoBehaviour {
	
	Vector3 screenPoint;
	Vector3 offset;
	
	/// <summary>
	/// Static, so every instance shares one value and the object pressed most recently overwrites
	/// it.
	/// </summary>
	public static Vector2 setPosOnUP;
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;

	public GameObject[] Rects;
	public GameObject[] Dust;

	public float minus_value = 0.008f;
	public float color_Value;
	public ParticleSystem blore_particles;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	void OnMouseDown()
	{
		// The offset between object and pointer keeps the object from jumping to the pointer when
		// the drag begins.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		
		if (GetComponent<AudioSource> ())
			GetComponent<AudioSource> ().Play ();
		
		if (blore_particles) {
			blore_particles.Play ();
		}

		if (Application.loadedLevel == 2)
	   {

		}
		else
			{


			}

		if (Application.loadedLevel == 3)
		{
			
		}
		else
		{
			
			
		}

		if (Application.loadedLevel == 4)
		{
			
		}
		else
		{
			
			
		}

		// Subscribers are called only when at least one handler is attached.
		if(ActionDownEvent != null) {
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag()
	{
		Vector3 screenPostion = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		// Adding the press-time offset keeps the grab point under the pointer as it moves.
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(screenPostion) + offset;
		
		gameObject.transform.position = mousePosition ;
		
		
		
		if (Application.loadedLevel == 2)
					{
						
						// The pointer must lie strictly inside Rects[0]'s renderer bounds on both
						// axes; an empty Rects array skips the fading.
						if(Rects.Length !=0)
						{
							if(mousePosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
							{
							
									if(mousePosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
									{
									
										if(mousePosition.y >Rects[0].GetComponent<Renderer>().bounds.min.y)
										{
										
											if(mousePosition.y<Rects[0].GetComponent<Renderer>().bounds.max.y)
									 		{

												// Fading happens only while GameManager's
												// depthMaskObjectNotInstansited flag is false.
												if(!GameManager.Instance.depthMaskObjectNotInstansited)
											 	{  // not instansiate 
													// Dust[0] alone decides when fading stops. With
													// alpha 1, minus_value 0.008 and color_Value 0,
													// about 125 drag frames inside the rect clear the
													// dust, since 1 / 0.008 = 125.
													if( Dust[0].transform.GetComponent<SpriteRenderer>().color.a  > color_Value)
													{

														for (int i=0; i< Dust.Length; i++) {

													// RGB is set back to white each step, so any tint on
													// a Dust sprite is lost as it fades.
													Dust[i].transform.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,Dust[i].transform.GetComponent<SpriteRenderer>().color.a - minus_value);

														}
	   

	
													}
													else
													{

														// Sound and particles are stopped here because, once
														// this component is destroyed, its OnMouseUp no
														// longer runs.
														if (GetComponent<AudioSource> ())
															GetComponent<AudioSource> ().Stop ();
														
														if (blore_particles) {
															blore_particles.Stop ();
														}
														
														Destroy(gameObject.GetComponent<Blore_Script>());

													}
											 	}
											}
									 	}
								 	}
								}
							}
			
						
					}
					else
					{
						
						
					}
		
		if (Application.loadedLevel == 3)
		{
			
		}
		else
		{
			
			
		}

		if (Application.loadedLevel == 4)
		{
			
		}
		else
		{
			
						
		}

		
		if(ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}
	

	void OnMouseUp () {
		
		Cursor.visible = true;
		// The object returns to the position saved in the shared setPosOnUP on press.
		gameObject.transform.position = setPosOnUP;
		
		
		if (GetComponent<AudioSource> ())
			GetComponent<AudioSource> ().Stop ();
		
		if (blore_particles) {
			blore_particles.Stop ();
		}
		
		if (Application.loadedLevel == 2)
			{
			
			
			}
			else
			{
					 
			
				}
		
		
		if (Application.loadedLevel == 3)
		{
			
		}
		else
		{
			
			
		}

		if (Application.loadedLevel == 4)
		{
			
		}
		else
		{
			
			
		}


		if(ActionUpEvent != null) {
			ActionUpEvent();
		}
		
	}


}
