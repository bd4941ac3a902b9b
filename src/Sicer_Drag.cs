using System;
using UnityEngine;

/// <summary>
/// Drag script for a tool with a 3D BoxCollider; Unity's OnMouse callbacks drive pick-up, drag,
/// snap and release.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Sicer_Drag : MonoBehaviour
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
	
	// Setas indicativas.
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;
	
	// Partículas quando é pego o objeto.
	public ParticleSystem shower_particles, mobility_particles;
	
	// Partículas que aparecem no local da seta.
	public GameObject Particles;
	
	// Posição fixa
	public GameObject fixed_position;
	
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
		// screenPoint is never assigned, so its z is 0 and ScreenToWorldPoint uses depth 0; offset
		// keeps the grab point so the tool does not jump to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		// setPosOnUP is static, so it is shared by every Sicer_Drag instance; the last tool
		// grabbed decides where a release returns to.
		setPosOnUP = gameObject.transform.position;
		
		if(GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().Play();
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
			// The spawned particle object is not kept or destroyed here; it must clean itself up.
			GameObject Obj = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		
		if(arrowNext_position)
		{
			// On grab the hint arrow moves to the next step; on release it returns to
			// arrowSelf_position.
			downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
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
		
		// Only Rects[0] is tested; an empty array skips snapping entirely. The bounds check is
		// strict, so landing exactly on an edge does not count.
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
							// Snapping is allowed only while this GameManager flag is false.
							if(!GameManager.Instance.depthMaskObjectNotInstansited)
							{
								gameObject.transform.position = fixed_position.transform.position;
								gameObject.transform.localRotation = fixed_position.transform.localRotation;
								gameObject.transform.localScale = fixed_position.transform.localScale;
								
								// Removing this component ends all further drag and release
								// handling, so OnMouseUp will not pull the tool back from its
								// fixed spot.
								Destroy(gameObject.GetComponent<Sicer_Drag>());
								
								// Requires an object named "7th_Scene" carrying Seven_Script;
								// without it this line throws a null reference.
								GameObject.Find("7th_Scene").GetComponent<Seven_Script> ().Tool2 ();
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
		
		// Raised every drag frame, including the frame in which the tool snaps.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	public void OnMouseUp()
	{
		Cursor.visible = true;
		// Vector2 drops z, so the tool returns with z = 0 whatever its depth was before the grab.
		gameObject.transform.position = setPosOnUP;
		
		if(GetComponent<AudioSource>())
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
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	
	/// <summary>
	/// Resets the hint arrow: hides it, stops its tweens, removes any old effect, moves it, then
	/// re-adds a fresh bounce and shows it again.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		if(Arrow)
		{
			// Hidden first so that the arrow is never visible at its old spot while it is being
			// moved.
			Arrow.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0);
			iTween.Stop(Arrow);
			
			if(Arrow.GetComponent<DownArrowEffect>() != null)
			{
				// Destroy takes effect at the end of the frame, so for that frame the old effect
				// and the new one added below both exist.
				Destroy (Arrow.GetComponent<DownArrowEffect> ());
			}
			
			if(Arrow.GetComponent<LeftArrowEffect>() != null)
			{
				Destroy (Arrow.GetComponent<LeftArrowEffect> ());
			}
			
			// Written as a Vector2, so the arrow's z becomes 0.
			Arrow.transform.position = new Vector2 (pX, pY);
			Arrow.AddComponent<DownArrowEffect>();
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		}
	}
}
