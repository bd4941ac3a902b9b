/*
 * Drags a tool under the pointer and snaps it onto a target. OnMouseDown keeps the grab offset and
 * the start spot, and OnMouseDrag moves the tool each frame and tests its new position against
 * Rects[0]. OnMouseUp puts the tool back at the start spot. The Arrow hint sits at
 * arrowSelf_position while the tool is idle and at arrowNext_position while it is held.
 */
using UnityEngine;

/// <summary>
/// The drag tool of the levels that run through Common_function. It drags as Drag does; on a snap
/// inside Rects[0] it hands the level the step set on this tool through GameManager, then sends
/// function_Name to target_object.
/// </summary>
[RequireComponent(typeof(PolygonCollider2D))]
public class Drag_Latest : MonoBehaviour {

	/// <summary>
	/// Only its z is read, and nothing here assigns it, so that z stays 0.
	/// </summary>
	Vector3 screenPoint;
	Vector3 offset;

	/// <summary>
	/// Because this is static, every Drag_Latest shares it, and it holds the spot of whichever tool
	/// was pressed last; as a Vector2 it drops z, so the tool comes back with z 0.
	/// </summary>
	public static Vector2 setPosOnUP;

	public GameObject [] Rects;
	public GameObject fixed_position;
	public AudioSource tool_fix_sound;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;

	public GameObject target_object;
	public string function_Name = "Common_function";

	// The step this tool hands the level on its snap.
	public int index_array;
	public int Enable_Drag_Index;
	public string Enable_Drag_function = "";
	public string oil_rotate_function2 = "";
	public string oil_rotate_function3 = "";
	public int sprite_change_index = 1;

	void Start()
	{
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
	}

	void OnMouseDown()
	{
		// This is the distance from the pointer to the tool at the press. For example, a tool at
		// (1, 2) and a pointer at (1.5, 2) give (-0.5, 0), so dragging the pointer to (3, 1) puts
		// the tool at (2.5, 1) rather than centring it on the pointer.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;

		if (arrowNext_position) {
			downArrow (arrowNext_position.position.x, arrowNext_position.position.y);
		}
	}

	void OnMouseDrag()
	{
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = curPosition;
		// Only Rects[0] is tested, with strict bounds, and the test uses the tool's new position
		// rather than the pointer's.
		if (Rects.Length != 0) {
			if (curPosition.x > (Rects [0].GetComponent <Renderer> ().bounds.min.x)) {
				if (curPosition.x < Rects [0].GetComponent <Renderer>().bounds.max.x) {
					if (curPosition.y > Rects [0].GetComponent <Renderer>().bounds.min.y) {
						if (curPosition.y < Rects [0].GetComponent <Renderer>().bounds.max.y) {
							if (tool_fix_sound) {
								tool_fix_sound.Play ();
							}
							if (Arrow) {
								Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
							}
							if (fixed_position) {
								gameObject.transform.position = fixed_position.transform.position;
								gameObject.transform.localRotation = fixed_position.transform.localRotation;
								gameObject.transform.localScale = fixed_position.transform.localScale;
							}
							// Destroy waits for the end of the frame, so the lines below still
							// run. After that, OnMouseUp no longer reaches this tool, so it stays
							// snapped with its arrow hidden.
							Destroy (gameObject.GetComponent <Drag_Latest>());

							// These are set before the message, so a receiver that reads
							// GameManager.Instance sees this tool's values.
							GameManager.Instance.index_array = index_array;
							GameManager.Instance.Enable_Drag_Index = Enable_Drag_Index;
							GameManager.Instance.Enable_Drag_function = Enable_Drag_function;
							GameManager.Instance.oil_rotate_function2 = oil_rotate_function2;
							GameManager.Instance.oil_rotate_function3 = oil_rotate_function3;
							GameManager.Instance.sprite_change_index = sprite_change_index;
							if (target_object) {
								target_object.SendMessage(function_Name);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// A release away from the target sends the tool back to where it was picked up.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		gameObject.transform.position = setPosOnUP;
		if (arrowSelf_position) {
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
	}

	public void downArrow(float pX, float pY)
	{
		if (Arrow) {
			Arrow.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
			// Stopping the running tween keeps the old bob from moving the arrow away from the
			// spot set below.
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
