using System;
using UnityEngine;

/// <summary>
/// Drag script for the thermometer; dropping it on the target fixes it in place and reports Tool1
/// to "4th_Scene".
/// </summary>
[RequireComponent(typeof(PolygonCollider2D))]
public class Thermater_Drag : MonoBehaviour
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
	
	// Partículas quando é pego o objeto.
	public ParticleSystem shower_particles;
	
	// Partículas que aparecem no local da seta.
	public GameObject Particles;
	
	public AudioSource tool_voice_sound;
	public AudioSource tool_fix_sound;
	public AudioSource tool_working_sound;
	
	// Posição fixa
	public GameObject fix_position;
	
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;
	
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	
	
	// Use this for initialization
	void Start ()
	{
		if(tool_voice_sound)
		{
			// Voice prompt plays once when the scene starts.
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
		// screenPoint is never assigned, so depth 0 is used; offset keeps the grab point under the
		// finger.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		// Static and shared by every Thermater_Drag instance.
		setPosOnUP = gameObject.transform.position;
		
		if(arrowNext_position)
		{
			downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
		}
		
		if(tool_working_sound)
		{
			// The working sound stops on release but not when the tool snaps, so after a snap it
			// plays to the end of its clip, and keeps going if it loops.
			tool_working_sound.Play();
		}
		if(shower_particles)
		{
			shower_particles.Play();
		}
		
		if(Particles)
		{
			GameObject Obj = Instantiate(Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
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
		
		// Only Rects[0] is tested, with strict bounds; an empty array disables snapping.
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
								if(tool_fix_sound)
								{
									tool_fix_sound.Play();
								}
								
								// fix_position, Arrow and the "4th_Scene"/Forth_Script object have
								// no null checks and must be set.
								gameObject.transform.position = fix_position.transform.position;
								gameObject.transform.localRotation = fix_position.transform.localRotation;
								gameObject.transform.localScale = fix_position.transform.localScale;
								
								// After this, release no longer returns the tool, so it stays at
								// fix_position.
								Destroy(gameObject.GetComponent<Thermater_Drag>());
								
								Arrow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
								
								GameObject.Find("4th_Scene").GetComponent<Forth_Script> ().Tool1 ();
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

	/// <summary>
	/// Returns the tool to setPosOnUP with z set to 0, stops the particles and moves the arrow
	/// back.
	/// </summary>
	private void OnMouseUp()
	{
		Cursor.visible = true;
		gameObject.transform.position = setPosOnUP;
		
		if(tool_working_sound)
		{
			tool_working_sound.Stop();
		}
		
		if(shower_particles)
		{
			shower_particles.Stop();
		}
		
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
	/// Resets the arrow: hides it, stops its tweens and effects, moves it to (pX, pY, 0), then adds
	/// a new bounce and shows it.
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
