/*
 * Records the press position and drops a copy of the scene's DepthMask object, plus optional
 * particles, at the cursor. On release the object returns to the press position. Dragging moves
 * nothing and only raises ActionMoveEvent.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour {

    //events handled here
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    
    Vector3 screenPoint;
    Vector3 offset;

    
    /// <summary>
    /// Static and separate from Drag's field of the same name; shared by every Drag1 instance.
    /// </summary>
    public static Vector2 setPosOnUP;
	public GameObject Particles;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        
        setPosOnUP = gameObject.transform.position;

        Vector3 mouseScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 mousePosition = Camera.main.ScreenToWorldPoint(mouseScreenPoint);
        print (mousePosition);
		// GameObject.Find looks up an active object named DepthMask on every press, so one must
		// exist; each press adds a new copy at the cursor with z 0.
		GameObject self_depth = Instantiate (GameObject.Find ("DepthMask"), new Vector3 (mousePosition.x, mousePosition.y, 0), Quaternion.identity) as GameObject;

		if (Particles) {
			GameObject Self_Particle = Instantiate (Particles, new Vector3 (mousePosition.x, mousePosition.y), Quaternion.identity) as GameObject;
		}
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    /// <summary>
    /// Unlike the other drag scripts, this handler never applies the computed position to the
    /// object.
    /// </summary>
    void OnMouseDrag()
    {

        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        gameObject.transform.position = setPosOnUP;
        
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
