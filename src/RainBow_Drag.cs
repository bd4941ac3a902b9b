/*
 * Drags a tool sprite with the mouse. A press saves the start spot and starts the working sound,
 * particles, animation and a hint arrow at the next spot, dragging moves the object with the
 * cursor, and letting go returns it to the saved spot. If the dragged point enters the bounds of
 * the first Rects object while the GameManager flag is false, the tool snaps onto fixed_position.
 * The component then removes itself and switches on the object's Oil_Rotate behaviour, so the
 * object stays there.
 */
using System;
using UnityEngine;
[RequireComponent(typeof(PolygonCollider2D))]

public class RainBow_Drag : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Shared by all RainBow_Drag instances. It is separate from the field of the same name in
	/// B1_Drag3.
	/// </summary>
	public static Vector2 setPosOnUP;
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	public GameObject[] Rects;
	public GameObject Particles;
	public GameObject fixed_position;
	public AudioSource tool_voice_sound, tool_fix_sound, tool_working_sound;
	public GameObject Where_To_Tool_Work;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	void Start(){
		if (tool_voice_sound) {
			tool_voice_sound.Play ();
		}
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);		
		}
	
	}
	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;
	void OnMouseDown ()
	{
		// The difference between the object and the cursor's world point is reapplied on every
		// drag frame, so the object keeps its distance from the cursor instead of jumping to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		if (tool_working_sound) {
			tool_working_sound.Play ();
		}
		if (shower_particles)
						shower_particles.Play ();
		if (mobility_particles)
						mobility_particles.Play ();

			if (Particles) {
			Instantiate (Particles, gameObject.transform.position, Quaternion.identity);

			}
		if (arrowNext_position) {
			downArrow (arrowNext_position.position.x, arrowNext_position.position.y);			
		}
		if (GetComponent <tk2dSpriteAnimator> ()) {
			GetComponent <tk2dSpriteAnimator> ().Play ();

		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(true);
			}
			if (ActionDownEvent != null)
				ActionDownEvent ();

	}
	
	void OnMouseDrag ()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		gameObject.transform.position = curPosition;
		// An empty Rects array turns off snapping and leaves plain dragging.
		if (Rects.Length != 0) {
		if (curPosition.x > Rects [0].GetComponent<Renderer>().bounds.min.x) {


			if (curPosition.x < Rects [0].GetComponent<Renderer>().bounds.max.x) {

				if (curPosition.y > Rects [0].GetComponent<Renderer>().bounds.min.y) {

					if (curPosition.y < Rects [0].GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.depthMaskObjectNotInstansited) {

						Debug.Log ("testtttt");
						
						
						if (tool_fix_sound) {
							tool_fix_sound.Play ();
							

						
						}
						if (Arrow) {
							Arrow.GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, 0);
						}

							if (fixed_position) {
							
							gameObject.transform.position = fixed_position.transform.position;
							gameObject.transform.localRotation = fixed_position.transform.localRotation;
							gameObject.transform.localScale = fixed_position.transform.localScale;
							Destroy (gameObject.GetComponent <RainBow_Drag> ());
							// The object must carry an Oil_Rotate component, or this line throws
							// before ActionMoveEvent is raised.
							gameObject.GetComponent <Oil_Rotate> ().enabled=true;


						}
						
					}
				}
			}
				
				
				}
		}
						if (ActionMoveEvent != null)
								ActionMoveEvent ();
	}
	
	public void OnMouseUp ()
	{
		Cursor.visible = true;
		// Goes back to the spot saved by the latest press on any RainBow_Drag, because setPosOnUP
		// is static.
		gameObject.transform.position = setPosOnUP;

		if (tool_working_sound) {
			tool_working_sound.Stop ();
		}
		if (shower_particles)
						shower_particles.Stop ();
		if (mobility_particles)
						mobility_particles.Stop ();

	
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);	
		}
		if (GetComponent <tk2dSpriteAnimator> ()) {
			GetComponent <tk2dSpriteAnimator> ().Stop ();
			
		}

		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(false);
						}
						if (ActionUpEvent != null)
								ActionUpEvent ();
	}
	/// <summary>
	/// Moves the hint arrow to (pX, pY, 0). It hides the arrow, stops its tweens and removes either
	/// old effect before it adds a new DownArrowEffect and makes the arrow visible.
	/// </summary>
	public void downArrow (float pX, float pY){
		
		if (Arrow) {
			
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			iTween.Stop (Arrow);
			if(Arrow.GetComponent <DownArrowEffect>()!=null)
				Destroy(Arrow.GetComponent <DownArrowEffect>());
			if(Arrow.GetComponent <LeftArrowEffect>()!=null)
				Destroy(Arrow.GetComponent <LeftArrowEffect>());
			
			Arrow.transform.position = new Vector3 (pX,pY,0);
			Arrow.AddComponent <DownArrowEffect>();	
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			
			
		}
	}
	/// <summary>
	/// Stops the sound, particles, animation and work area. The arrow is hidden only when
	/// arrowSelf_position is set.
	/// </summary>
	public void Functionality_Off ()
	{
		
		if (tool_working_sound) {
			tool_working_sound.Stop ();
		}
		if (shower_particles)
			shower_particles.Stop ();
		if (mobility_particles)
			mobility_particles.Stop ();
		
		
		if (arrowSelf_position && Arrow) {
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		if (GetComponent <tk2dSpriteAnimator> ()) {
			GetComponent <tk2dSpriteAnimator> ().Stop ();
			
		}
		
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(false);
		}
		
	}

}
