/*
 * Drags an injection tool that returns to its press position on release. The exception is when,
 * during the drag, it enters Rects[0] while GameManager's flag is false. It then snaps to
 * fix_position, removes its own component, hides the arrow and calls a method on the current
 * scene's controller object. The arrow moves to arrowNext_position on press and back to
 * arrowSelf_position on start and release.
 */
using UnityEngine;


[RequireComponent(typeof(PolygonCollider2D))]
public class Injection_Drag : MonoBehaviour {

	//events handled here
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	
	Vector3 screenPoint;
	
	
	Vector3 offset;
	
	
	/// <summary>
	/// Static and shared by all Injection_Drag instances; as a Vector2 it sets z to 0 when
	/// restored.
	/// </summary>
	public static Vector2 setPosOnUP;
	
	
	public GameObject [] Indication;
	public GameObject [] IndicationPosition;
	public GameObject [] Rects;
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
		if (tool_voice_sound) {
			tool_voice_sound.Play ();
		}
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		
	}
	
	
	void OnMouseDown()
	{
		// offset keeps the grabbed point under the cursor; screenPoint is never assigned, so its z
		// is 0.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		setPosOnUP = gameObject.transform.position;
		
		if (arrowNext_position) {
			downArrow (arrowNext_position.position.x, arrowNext_position.position.y);
		}
		
		
		if (shower_particles) {
			shower_particles.Play ();
		}
		
		if (Particles) {
			GameObject Self_Particles = Instantiate (Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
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
		
		  
		// Strict bounds test on Rects[0] only: with bounds x 0..2 and y 0..2, position (1,1)
		// counts but (2,1) does not.
		if (Rects.Length != 0) {
			if (curPosition.x > (Rects [0].GetComponent <Renderer> ().bounds.min.x)) {
				if (curPosition.x < Rects [0].GetComponent <Renderer>().bounds.max.x) {
					if (curPosition.y > Rects [0].GetComponent <Renderer>().bounds.min.y) {
						if (curPosition.y < Rects [0].GetComponent <Renderer>().bounds.max.y) {
							if (!GameManager.Instance.depthMaskObjectNotInstansited) {
								if(tool_fix_sound) {
									tool_fix_sound.Play();
								}
								gameObject.transform.position = fix_position.transform.position;
								gameObject.transform.localRotation = fix_position.transform.localRotation;
								gameObject.transform.localScale = fix_position.transform.localScale;
								// Destroy takes effect at the end of the frame, so the lines below
								// still run; afterwards no OnMouseUp reaches this component and
								// the tool stays at fix_position.
								Destroy (gameObject.GetComponent <Injection_Drag>());
								if (Arrow) {
									Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								}
								// Build index 1 reports to the 4th_Scene object's
								// Forth_Script.Tool4, and build index 2 to the 5th_Scene object's
								// Five.Tool1; each named object must be active in that scene.
								if (Application.loadedLevel == 1) {
									GameObject.Find ("4th_Scene").GetComponent <Forth_Script> ().Tool4 ();
								}
								if (Application.loadedLevel == 2) {
									GameObject.Find ("5th_Scene").GetComponent <Five> ().Tool1 ();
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
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		
		// Returns the tool to its press position, unless the snap branch has already removed this
		// component.
		gameObject.transform.position = setPosOnUP;
		

		
		if (shower_particles) {
			shower_particles.Stop ();
		}
		
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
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
}
