/*
 * Lets the player drag an object that plays its own AudioSource on press and snaps back to its
 * press position on release. In scene index 2, each drag frame spent strictly inside Rects[0]'s
 * bounds, while GameManager's depthMaskObjectNotInstansited is false, spawns another depth_mask
 * copy at the cursor.
 */
using UnityEngine;


[RequireComponent(typeof(PolygonCollider2D))]
public class Drag_Cleaning : MonoBehaviour {

	//events handled here
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	
	Vector3 screenPoint;
	
	
	Vector3 offset;
	
	
	/// <summary>
	/// Static, so shared by all Drag_Cleaning instances; as a Vector2 it sets z to 0 when restored.
	/// </summary>
	public static Vector2 setPosOnUP;
	
	public GameObject depth_mask;
	public GameObject [] Indication;
	public GameObject [] IndicationPosition;
	public GameObject [] Rects;
	
	
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		setPosOnUP = gameObject.transform.position;
		
		if (GetComponent < AudioSource > ()) {
			GetComponent < AudioSource > ().Play();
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
		
		// Application.loadedLevel is the build index of the loaded scene; in other scenes the
		// object only follows the cursor.
		if (Application.loadedLevel == 2) {
			if(Rects.Length!=0){
				if (curPosition.x > (Rects [0].GetComponent <Renderer> ().bounds.min.x)) {
					if (curPosition.x < Rects [0].GetComponent <Renderer>().bounds.max.x) {
						if (curPosition.y > Rects [0].GetComponent <Renderer>().bounds.min.y) {
							if (curPosition.y < Rects [0].GetComponent <Renderer>().bounds.max.y) {
								
								if (!GameManager.Instance.depthMaskObjectNotInstansited) {
									
									// One copy is made per drag frame inside the rect, placed at
									// the cursor with z 0, so a drag leaves a trail of copies.
									GameObject self_depth = Instantiate (depth_mask, new Vector3 (curPosition.x, curPosition.y, 0), Quaternion.identity) as GameObject;
									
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
		
		gameObject.transform.position = setPosOnUP;
		
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
