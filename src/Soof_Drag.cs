/*
 * Lets the player drag a tool sprite with the mouse, then either snaps it into place or sends it
 * back on release. OnMouseDown records the grab offset and start position, and starts sound,
 * particles, animation and the work-area object. OnMouseDrag moves the object; once it is inside
 * the bounds of the first Rects entry and the GameManager flag allows, it pins the object at
 * fixed_position and removes this component. OnMouseUp undoes the pickup effects and restores the
 * start position. downArrow moves the hint arrow between these steps, and each handler ends by
 * raising its matching event.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Soof_Drag : MonoBehaviour
{
	// Variável temporária para armazenar a posição atual da camera da cena
	private Vector3 screenPoint;
	
	// Variável temporária para armazenar o quanto o objeto atravéssa a tela
	private Vector3 offset;
	
	// Variável para salvar a posição original do objeto na cena.
	public static Vector2 setPosOnUP;
	
	// Objeto que serve como a indicador de próximo passo.
	// Esse objeto ao ser arrastado, deve estar em sobreposição a posição restante do objeto.
	public GameObject[] Indication;
	
	// Posição restante da imagem para poder haver a sobreposição.
	public GameObject[] IndicationPosition;
	
	// Área demarcada para que seja tornado depth mask.
	public GameObject[] Rects;

	// Partículas que aparecem no local da seta.
	public GameObject Particles;
	
	// Posição fixa
	public GameObject fixed_position;
	
	public AudioSource tool_voice_sound;
	public AudioSource tool_fix_sound;
	public AudioSource tool_working_sound;
	public GameObject Where_To_Tool_Work;
	
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;
	
	// Partículas quando é pego o objeto.
	public ParticleSystem shower_particles, mobility_particles;
	
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	
	// Use this for initialization
	void Start ()
	{
		// The voice clip plays once, when the component starts, before any interaction.
		if(tool_voice_sound)
		{
			tool_voice_sound.Play();
		}
		
		if(arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
	}
	
	// Quando é clicado com o botão do mouse
	void OnMouseDown()
	{
		// The offset keeps the grabbed point under the cursor, so the object's pivot does not jump
		// to the mouse when dragging starts.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		// setPosOnUP is static, so all Soof_Drag instances share it and the last one picked up
		// overwrites it; as a Vector2 it keeps only x and y.
		setPosOnUP = gameObject.transform.position;
		
		if(tool_working_sound)
		{
			tool_working_sound.Play();
		}
		
		if(shower_particles)
		{
			shower_particles.Play();
		}
		if(mobility_particles)
		{
			mobility_particles.Play();
		}
		
		if(Particles)
		{
			GameObject Obj = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		
		if(arrowNext_position)
		{
			downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
		}
		
		// The animator is optional; its animation runs only while the mouse is held, and is
		// stopped on release or in Functionality_Off.
		if(GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Play();
		}
		
		if(Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(true);
		}
		
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	// Enquanto estiver sendo pressionado, se mover
	void OnMouseDrag()		
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		gameObject.transform.position = curPosition;
		
		// The test uses strict comparisons against Rects[0]'s renderer bounds in x and y only, so
		// a point exactly on an edge does not count, and no other Rects entry is read.
		if(Rects.Length != 0)
		{
			if(curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y)
						{
							if(!GameManager.Instance.depthMaskObjectNotInstansited)
							{
								Debug.Log("testtttt");

								if(tool_fix_sound)
								{
									tool_fix_sound.Play();
								}
								
								if(Arrow)
								{
									Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
								}
								
								if(fixed_position)
								{
									gameObject.transform.position = fixed_position.transform.position;
									gameObject.transform.localRotation = fixed_position.transform.localRotation;
									gameObject.transform.localScale = fixed_position.transform.localScale;
								
									// Destroy takes effect at the end of the frame, so the rest of
									// this method still runs and raises ActionMoveEvent. After
									// that this component gets no OnMouseUp, which leaves the
									// object at the fixed position instead of sending it back.
									Destroy(gameObject.GetComponent<Soof_Drag>());

									// Only levels 2 and 6 notify a scene controller; in any other
									// level the snap happens with no callback.
									if(Application.loadedLevel == 2)
									{
										GameObject.Find("5th_Scene").GetComponent<Five> ().Tool2 ();
									}
									
									if(Application.loadedLevel == 6)
									{
										GameObject.Find("6th_Scene").GetComponent<Six_Stitching> ().Tool2 ();
									}
								}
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
		
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	public void OnMouseUp()
	{
		Cursor.visible = true;
		// Assigning the stored Vector2 back sets z to 0; for example, a start of (1, 2, 5) returns
		// the object to (1, 2, 0).
		gameObject.transform.position = setPosOnUP;
		
		if(tool_working_sound)
		{
			tool_working_sound.Stop();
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
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		
		if(GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Stop();
		}
		
		if(Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(false);
		}
		
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	
	/// <summary>
	/// Stops any running tween and removes both arrow effect components before adding a fresh
	/// DownArrowEffect. The arrow stays transparent while it moves, so it appears only at the new
	/// spot, with z set to 0.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		if(Arrow)
		{
			Arrow.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0);
			iTween.Stop(Arrow);
			
			if(Arrow.GetComponent<DownArrowEffect>() != null)
			{
				Destroy (Arrow.GetComponent<DownArrowEffect> ());
			}
			
			if(Arrow.GetComponent<LeftArrowEffect>() != null)
			{
				Destroy (Arrow.GetComponent<LeftArrowEffect> ());
			}
			
			Arrow.transform.position = new Vector2 (pX, pY);
			Arrow.AddComponent<DownArrowEffect>(); 
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		}
	}
	
	/// <summary>
	/// Stops the same pickup effects as OnMouseUp and hides the arrow only when both
	/// arrowSelf_position and Arrow are set, but leaves the object where it is and raises no event.
	/// </summary>
	public void Functionality_Off()
	{
		if(tool_working_sound)
		{
			tool_working_sound.Stop();
		}
		
		if(shower_particles)
		{
			shower_particles.Stop();
		}
		if(mobility_particles)
		{
			mobility_particles.Stop();
		}
		
		if(arrowSelf_position && Arrow)
		{
			Arrow.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0);
		}
		
		if(GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Stop();
		}
		
		if(Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(false);
		}
	}
}
