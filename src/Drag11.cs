/*
 * Drags this object with the mouse and snaps it onto the object named "pos" once its position
 * enters that object's area, then tells the Spoon component which piece arrived. The press stores
 * the grab offset and start point, each drag frame moves the object and tests the names spoon,
 * spoon11, spoon22 and spoon33, and release returns an unsnapped object to its start. Snapping
 * destroys this component, so a placed piece stays put.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag11 : MonoBehaviour
{   
    private Vector3 screenPoint;
    private Vector3 offset;
	/// <summary>
	/// Shared by every Drag11 instance; as a Vector2 it drops z, so the restore on release sets z
	/// to 0.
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
		
		// Strict bounds test on x and y against pos's Renderer, with z ignored; the drop area is
		// the same object the piece then snaps to.
		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "spoon") {
							Destroy (gameObject.GetComponent<Drag11> ());
							// Uses localPosition, so this matches pos in the world only when both
							// objects share a parent.
							gameObject.transform.localPosition = GameObject.Find ("pos").transform.localPosition;
							// Each name calls its own method on the Spoon component of the object
							// named Spoon: spoon calls A, spoon11 calls A11, spoon22 calls A22 and
							// spoon33 calls A33.
							GameObject.Find ("Spoon").GetComponent<Spoon> ().A ();


						}
					}
				}

			}
		}




		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "spoon11") {
							Destroy (gameObject.GetComponent<Drag11> ());
							gameObject.transform.localPosition = GameObject.Find ("pos").transform.localPosition;
							GameObject.Find ("Spoon").GetComponent<Spoon> ().A11 ();


						}
					}
				}

			}
		}




		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "spoon22") {
							Destroy (gameObject.GetComponent<Drag11> ());
							gameObject.transform.localPosition = GameObject.Find ("pos").transform.localPosition;
							GameObject.Find ("Spoon").GetComponent<Spoon> ().A22 ();


						}
					}
				}

			}
		}


		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "spoon33") {
							Destroy (gameObject.GetComponent<Drag11> ());
							gameObject.transform.localPosition = GameObject.Find ("pos").transform.localPosition;
							GameObject.Find ("Spoon").GetComponent<Spoon> ().A33 ();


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
		// Runs only while this component exists, so a snapped piece is not pulled back.
		gameObject.transform.position = setPosOnUP;
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
