/*
 * Lets the player drag a tool sprite with the mouse and fixes it in place once it is dragged into
 * a target area. A press saves the start position and starts sounds, particles, the sprite
 * animation and a hint arrow at the next spot. Dragging follows the cursor and tests the first
 * Rects entry, and releasing puts the tool back and returns the arrow. On a snap the component
 * removes itself, reparents the object under "Scene8" and calls its Tool4.
 */
using System;
using UnityEngine;
[RequireComponent(typeof(PolygonCollider2D))]
public class B1_Drag3 : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static, so all B1_Drag3 instances share one value; the last press on any of them decides
	/// where a released tool goes back to.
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
		// The offset keeps the grabbed spot under the cursor: an object at (2,0) with the cursor
		// at (1.5,0) gives (0.5,0), so moving the cursor to (3,0) puts the object at (3.5,0).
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
		// Snapping needs the point strictly inside the renderer bounds of Rects[0] and the
		// GameManager flag to be false; a point exactly on an edge does not count.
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
							// With this component gone, later OnMouseUp calls no longer send the
							// object back to setPosOnUP. The removal takes effect at frame end, so
							// ActionMoveEvent below still fires.
							Destroy (gameObject.GetComponent <B1_Drag3> ());
								gameObject.transform.parent=GameObject.Find("Scene8").transform;
								GameObject.Find("Scene8").GetComponent <Scene8>().Tool4();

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
	/// Resets the hint arrow. It hides the arrow, stops its iTween tweens and removes either arrow
	/// effect, then moves it to (pX, pY, 0), adds a fresh DownArrowEffect and shows it again.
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
	/// Stops the working feedback as OnMouseUp does, but leaves the position and the arrow's place
	/// unchanged and raises no event.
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
