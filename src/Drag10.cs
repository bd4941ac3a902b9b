/*
 * Drags this object with the mouse and, once its position falls inside the area of the object
 * named "pos", snaps it into place. OnMouseDown stores the grab offset and start point,
 * OnMouseDrag moves the object and runs the area test for each name plat1 to plat5, and OnMouseUp
 * returns it to the start. A snapped object loses this component, so it stays where it was placed.
 * Each handler then raises its matching event.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag10 : MonoBehaviour
{   
    /// <summary>
    /// Never written, so its z is 0 whenever it supplies the depth for ScreenToWorldPoint.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Offset between the object and the cursor at the press, added back while dragging so the
    /// object keeps its grip point instead of jumping under the cursor.
    /// </summary>
    private Vector3 offset;
	/// <summary>
	/// Static, so every Drag10 instance shares one stored start point; as a Vector2 it drops z, so
	/// the restore in OnMouseUp sets z to 0.
	/// </summary>
	public static Vector2 setPosOnUP;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	public GameObject Particles; // Drag the Particles prefab into this in Unity
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		// Spawns one copy at the object on each press, and only when a prefab is assigned.
		if (Particles) // If the GameObject has assigned a particle prefab
		{
			GameObject Particle = Instantiate (Particles, gameObject.transform.position, Quaternion.identity);
		}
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
		
		// Requires the dragged point to lie strictly inside the world bounds of pos's Renderer on
		// x and y, ignoring z. Each block repeats this test and matches a different name, so at
		// most one block acts for a given object.
		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "plat1") {
							// Removing this component ends drag handling and the restore in
							// OnMouseUp; Destroy is deferred to the end of the frame, so the move
							// event below still fires.
							Destroy (gameObject.GetComponent<Drag10> ());
							// Copies a local position, which lands on pos1 in the world only when
							// both objects share the same parent.
							gameObject.transform.localPosition = GameObject.Find ("pos1").transform.localPosition;
							GameObject.Find ("Owen").GetComponent<Owen> ().A ();


						}
					}
				}

			}
		}


		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "plat2") {
							Destroy (gameObject.GetComponent<Drag10> ());
							gameObject.transform.localPosition = GameObject.Find ("pos1").transform.localPosition;
							GameObject.Find ("Owen").GetComponent<Owen> ().A ();


						}
					}
				}

			}
		}


		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "plat3") {
							Destroy (gameObject.GetComponent<Drag10> ());
							gameObject.transform.localPosition = GameObject.Find ("pos1").transform.localPosition;
							GameObject.Find ("Owen").GetComponent<Owen> ().A ();


						}
					}
				}

			}
		}


		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "plat4") {
							Destroy (gameObject.GetComponent<Drag10> ());
							gameObject.transform.localPosition = GameObject.Find ("pos1").transform.localPosition;
							GameObject.Find ("Owen").GetComponent<Owen> ().A ();


						}
					}
				}

			}
		}


		if (curPosition.x > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.x) {
			if (curPosition.x < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.x) {
				if (curPosition.y > GameObject.Find ("pos").GetComponent<Renderer> ().bounds.min.y) {
					if (curPosition.y < GameObject.Find ("pos").GetComponent<Renderer> ().bounds.max.y) {

						if (gameObject.name == "plat5") {
							Destroy (gameObject.GetComponent<Drag10> ());
							// Scales plat5 to 0.43 on x and y over 1.5 seconds after a 1 second
							// wait, sending Player1 to this object at the start and Player2 when
							// done.
							iTween.ScaleTo(GameObject.Find("plat5"), iTween.Hash("y",0.43f, "x", 0.43f, "time", 1.5f, "delay", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));

							gameObject.transform.localPosition = GameObject.Find ("pos1").transform.localPosition;
							GameObject.Find ("Owen").GetComponent<Owen> ().E ();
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
    void Update()
    {
    }
}
