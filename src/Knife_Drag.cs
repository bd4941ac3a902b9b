/*
 * Drags a knife tool with the same flow as Drag. A press starts sounds, particles, the sprite
 * animator and the work-area object, and moves the arrow ahead. A release returns the knife to its
 * press position and undoes those effects. Entering Rects[0] while GameManager's flag is false
 * snaps the knife to fixed_position, removes this component and calls Tool4 on the 5th_Scene
 * object's Five component.
 */
using UnityEngine;


[RequireComponent(typeof(PolygonCollider2D))]
public class Knife_Drag : MonoBehaviour {

	//events handled here
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	
	Vector3 screenPoint;
	
	
	Vector3 offset;
	
	
	/// <summary>
	/// Static and shared by every Knife_Drag instance; restored as a Vector2, so z becomes 0.
	/// </summary>
	public static Vector2 setPosOnUP;

	
	public GameObject [] Indication;
	public GameObject [] IndicationPosition;
	public GameObject [] Rects;
	public GameObject Particles;
	public GameObject fixed_position;
	public AudioSource tool_voice_sound;
	public AudioSource tool_fix_sound;
	public AudioSource tool_working_sound;
	public GameObject Where_To_Tool_Work;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;
	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;

	
	void Start()
	{
		if (tool_voice_sound) {
			tool_voice_sound.Play ();
		}
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}		
	}
	
	
	void OnMouseDown()
	{
		// Example: knife at (2,1,0) with the cursor mapping to (3,3,0) gives offset (-1,-2,0); a
		// later cursor at (5,4,0) moves the knife to (4,2,0). screenPoint is never written, so z
		// is 0.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		setPosOnUP = gameObject.transform.position;


		if (tool_working_sound) {
			tool_working_sound.Play ();
		}
		
		if (shower_particles) {
			shower_particles.Play ();
		}
		
		if (mobility_particles) {
			mobility_particles.Play ();
		}
		
		if (Particles) {
			GameObject Self_Particles = Instantiate (Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		
		if (arrowNext_position) {
			downArrow (arrowNext_position.position.x, arrowNext_position.position.y);
		}
		
		if(gameObject.GetComponent <tk2dSpriteAnimator>()) {
			gameObject.GetComponent <tk2dSpriteAnimator>().Play ();
		}
		
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive (true);
		}
		
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag()
	{
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

		gameObject.transform.position = curPosition;

		if (Rects.Length != 0) {
			// Strict bounds test on Rects[0] only: with bounds x -1..1, a position at x 1 does not
			// count.
			if (curPosition.x > (Rects [0].GetComponent <Renderer> ().bounds.min.x)) {
				if (curPosition.x < Rects [0].GetComponent <Renderer>().bounds.max.x) {
					if (curPosition.y > Rects [0].GetComponent <Renderer>().bounds.min.y) {
						if (curPosition.y < Rects [0].GetComponent <Renderer>().bounds.max.y) {
							if(!GameManager.Instance.depthMaskObjectNotInstansited) {
								print ("testtttt");
								if (tool_fix_sound) {
									tool_fix_sound.Play ();
								}
								if (Arrow) {
									Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								}
								// Without fixed_position neither the snap nor the Five call
								// happens, and this branch repeats on each drag frame inside the
								// rect.
								if (fixed_position) {
									gameObject.transform.position = fixed_position.transform.position;
									gameObject.transform.localRotation = fixed_position.transform.localRotation;
									gameObject.transform.localScale = fixed_position.transform.localScale;
									// Destroy is deferred to the frame's end, so the Five call
									// below still runs; after that no OnMouseUp reaches the knife,
									// so it stays at fixed_position.
									Destroy (gameObject.GetComponent <Knife_Drag>());
									// A GameObject named 5th_Scene with a Five component must be
									// active in the scene.
									GameObject.Find ("5th_Scene").GetComponent <Five> ().Tool4 ();
								}
							} 
						}
					}
				}
			}
		}
		
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	public void OnMouseUp()
	{
		Cursor.visible = true;
		
		// Returns the knife to the press position, unless the fixed branch has already removed
		// this component.
		gameObject.transform.position = setPosOnUP;

		if (tool_working_sound) {
			tool_working_sound.Stop ();
		}
		
		if (shower_particles) {
			shower_particles.Stop ();
		}
		if (mobility_particles) {
			mobility_particles.Stop ();
		}
		
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		if(gameObject.GetComponent <tk2dSpriteAnimator>()) {
			gameObject.GetComponent <tk2dSpriteAnimator>().Stop ();
		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive (false);
		}
		
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	
	/// <summary>
	/// Hides the arrow, stops its iTween animations and removes both effect components. It then
	/// moves the arrow to (pX, pY) with z 0, adds a fresh DownArrowEffect and shows it again.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		if (Arrow) {
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
			iTween.Stop (Arrow);
			if (Arrow.GetComponent <DownArrowEffect> () != null) {
				Destroy (Arrow.GetComponent <DownArrowEffect> ());
			}
			if (Arrow.GetComponent <LeftArrowEffect> () != null) {
				Destroy (Arrow.GetComponent <LeftArrowEffect> ());
			}
			Arrow.transform.position = new Vector2 (pX, pY);
			Arrow.AddComponent (typeof(DownArrowEffect));
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}
	}
	

	/// <summary>
	/// Stops the knife's ongoing effects without moving it or raising any event; the arrow is
	/// hidden only when arrowSelf_position is also set.
	/// </summary>
	public void Functionality_Off (){
		if (tool_working_sound) {
			tool_working_sound.Stop ();
		}
		if (shower_particles) {
			shower_particles.Stop ();
		}
		if (mobility_particles) {
			mobility_particles.Stop ();
		}
		
		if (arrowSelf_position && Arrow) {
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		}	
		if(gameObject.GetComponent <tk2dSpriteAnimator>()) {
			gameObject.GetComponent <tk2dSpriteAnimator>().Stop ();
		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive (false);
		}
	}
}
