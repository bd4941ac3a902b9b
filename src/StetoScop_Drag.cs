using System;
using UnityEngine;

/// <summary>
/// Drag script for the stethoscope; dropping it on the target fixes it in place and reports Tool2
/// to "4th_Scene".
/// </summary>
[RequireComponent(typeof(PolygonCollider2D))]
public class StetoScop_Drag : MonoBehaviour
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
			// The voice prompt plays once at start.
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
		// Depth is 0 because screenPoint is never set; offset keeps the grab point under the
		// finger.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		// Static and shared by every StetoScop_Drag instance.
		setPosOnUP = gameObject.transform.position;
		
		if(arrowNext_position)
		{
			// Here the arrow moves before the particles start, but the order has no effect on the
			// result.
			downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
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
		
		// Only Rects[0] is tested, edges excluded; an empty array means the tool never snaps.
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
								
								// fix_position, Arrow and the "4th_Scene"/Forth_Script object must
								// all exist, because none of them is null-checked here.
								gameObject.transform.position = fix_position.transform.position;
								gameObject.transform.localRotation = fix_position.transform.localRotation;
								gameObject.transform.localScale = fix_position.transform.localScale;
								
								// Once removed, the release callback no longer returns the tool,
								// so it stays at fix_position.
								Destroy(gameObject.GetComponent<StetoScop_Drag>());
								
								Arrow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
								
								GameObject.Find("4th_Scene").GetComponent<Forth_Script> ().Tool2 ();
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
	/// Unlike the other drag scripts, this one plays no grab sound, so there is nothing to stop on
	/// release.
	/// </summary>
	private void OnMouseUp()
	{
		Cursor.visible = true;
		// Return to the grab position; z is lost through Vector2.
		gameObject.transform.position = setPosOnUP;
		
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
	/// Hides the arrow, stops its tweens, swaps in a fresh DownArrowEffect at (pX, pY, 0), then
	/// shows it.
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
