using System;
using UnityEngine;

/// <summary>
/// Drag script for the soup tool: it spins while held and only hides the hint arrow when it is over
/// the target, with no snapping.
/// </summary>
[RequireComponent(typeof(PolygonCollider2D))]
public class Soup_Drag : MonoBehaviour
{
	public GameObject Particles;
	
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
	
	// Partículas quando é pego o objeto.
	public ParticleSystem soup_particles;
	
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;
	
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	
	
	// Use this for initialization
	void Start ()
	{
		if(arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
	}
	
	// Quando é clicado com o botão do mouse
	void OnMouseDown()
	{
		// With screenPoint unset the depth is 0; offset preserves where on the sprite the touch
		// began.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		// Static and shared by every Soup_Drag; the last grab decides the return spot.
		setPosOnUP = gameObject.transform.position;
		
		if(GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().Play();
		}
		
		if(soup_particles)
		{
			soup_particles.Play();
		}
		
		if(Particles)
		{
			GameObject Obj = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		
		// Turns 720 degrees every 10 seconds and loops until iTween.Stop in OnMouseUp; the
		// rotation is not reset on release.
		iTween.RotateBy(gameObject, iTween.Hash("z", 720f, "time", 10f, "looptype", iTween.LoopType.loop)); 
		
		if(arrowNext_position)
		{
			downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
		}
		
		if(ActionDownEvent != null)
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
							// This component is not destroyed here, so the check repeats every
							// drag frame and release still sends the tool back.
							if(!GameManager.Instance.depthMaskObjectNotInstansited && Arrow)
							{
								Arrow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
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

	// Quando solta o botão do mouse
	public void OnMouseUp()
	{
		Cursor.visible = true;
		// Returns the tool to where it was grabbed; z becomes 0.
		gameObject.transform.position = setPosOnUP;
		
		if(GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().Stop();
		}
		
		if(soup_particles)
		{
			soup_particles.Stop();
		}
		
		// Stops every iTween on this object, not only the spin.
		iTween.Stop(gameObject);
		
		if(arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	
	/// <summary>
	/// Hides and clears the arrow, moves it to (pX, pY) with z = 0, then restarts the bounce effect
	/// and shows it.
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
}
