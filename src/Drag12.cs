/*
 * Drags this object with the mouse and places it when it reaches its drop area: an object named
 * mix snaps when inside pos's bounds, and one named knife snaps when inside pos_k's bounds and
 * also turns. Release returns an unplaced object to where the press began. Placing destroys this
 * component, so the placed object stays.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag12 : MonoBehaviour
{   
    private Vector3 screenPoint;
    private Vector3 offset;
	/// <summary>
	/// Shared across all Drag12 instances and stored without z.
	/// </summary>
	public static Vector2 setPosOnUP;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}
    }
	
    void OnMouseDrag()
    {   
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curPosition;
		
		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "mix") {
							Destroy (gameObject.GetComponent<Drag12> ());
							// Goes to pos1's local position with no callback, unlike the knife
							// case below.
							gameObject.transform.localPosition = GameObject.Find ("pos1").transform.localPosition;



						}
					}
				}

			}
		}


		// This block tests pos_k rather than pos, so the two names use different drop areas.
		if (curPosition.x > GameObject.Find ("pos_k").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos_k").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos_k").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos_k").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "knife") {
							Destroy (gameObject.GetComponent<Drag12> ());
							// Rotates the knife to z = -175.24 degrees over 0.5 seconds with no
							// delay, sending Player1 and Player2 to this object at start and
							// finish.
							iTween.RotateTo(GameObject.Find("knife"), iTween.Hash("z", -175.24f, "time", 0.5f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));

							gameObject.transform.localPosition = GameObject.Find ("pos_k1").transform.localPosition;

						}
					}
				}

			}
		}

		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
    }
	
	void OnMouseUp()
    {
		Cursor.visible = true;
		gameObject.transform.position = setPosOnUP;
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
