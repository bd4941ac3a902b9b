/*
 * Counts trigger hits from the colliders under check_component and, once each one has entered,
 * runs a completion step after call_to_fucntion_time seconds. Each qualifying hit fades the
 * entering object to Alpha_Value, also fades its child if it has exactly one, spawns optional
 * particles and removes the entering collider. Process_Complete then uses ScriptNumber to pick
 * which drag component to switch off and which scene method to call on OtherGameObject.
 */
using UnityEngine;

public class Collition_Tube : MonoBehaviour {

	public int CollisionCounterLimit;
	private int collisionCounter;
	public int       ScriptNumber = 1;
	public float     itween_time = 2f, call_to_fucntion_time = 3f;
	public GameObject 	OtherGameObject;
	public GameObject   check_component;
	public GameObject   remove_drag;
	public GameObject   Particles;
	public float        Alpha_Value;
	public float        itween_delay;

	void Start () {
		// Overwrites any inspector value: the goal is one hit per Collider2D on check_component or
		// its children, counted at start.
		CollisionCounterLimit = check_component.GetComponentsInChildren<Collider2D> ().Length;
		collisionCounter = 0;
	}
	void Update () {
	}
	void OnTriggerEnter2D (Collider2D other){  
		if (check_component && other.gameObject.transform.IsChildOf (check_component.transform)) {
			iTween.ColorTo(other.gameObject,iTween.Hash ("a", Alpha_Value, "time", itween_time,"delay", itween_delay, "oncomplete","not", "oncompletetarget",gameObject));

			if (other.gameObject.transform.childCount == 1) {
				other.gameObject.transform.GetChild(0).gameObject.GetComponent <SpriteRenderer>().enabled=true;
				iTween.ColorTo (other.gameObject.transform.GetChild(0).gameObject, iTween.Hash ("a", Alpha_Value, "time", 2f,"delay", 0f, "oncomplete","not", "oncompletetarget",gameObject));}

			if(Particles){GameObject temp = Instantiate (Particles, other.gameObject.transform.position, Quaternion.identity) as GameObject;
				temp.GetComponent<Renderer>().sortingOrder = 100;} 
			// Destroys only the collider component, not the object, so the fading sprite stays
			// visible but cannot be counted again.
			Destroy(other);
			collisionCounter++;
			// Equality means completion is scheduled once; with a limit of 0 it never fires.
			if(collisionCounter==CollisionCounterLimit){
				Invoke ("Process_Complete", call_to_fucntion_time);
			}	} }
	void Process_Complete () {
		switch (ScriptNumber){case 0: if(remove_drag.GetComponent<Drag>()){remove_drag.GetComponent<Drag>().Functionality_Off();Destroy(remove_drag.GetComponent<Drag>());}
			OtherGameObject.GetComponent<Five_Scene>().Tool5(); break;
		case 1:if(remove_drag.GetComponent<Drag>()){remove_drag.GetComponent<Drag>().Functionality_Off();Destroy(remove_drag.GetComponent<Drag>());}
			OtherGameObject.GetComponent<Eight_Scirpt>().Tool5(); break;
		case 2:if(remove_drag.GetComponent<Drag>()){remove_drag.GetComponent<Drag>().Functionality_Off();Destroy(remove_drag.GetComponent<Drag>());}
			OtherGameObject.GetComponent<Five_Scene>().Tool3(); break;
		// Case 3 also removes this script, so no further hits are counted, and enables Up and
		// Particles_Run on the dragged object.
		case 3: remove_drag.GetComponent<Cloth_Drag>().OnMouseUp();
			Destroy(remove_drag.GetComponent<Cloth_Drag>());
			Destroy(gameObject.GetComponent<Collition_Tube>());
			remove_drag.GetComponent<Up>().enabled=true;
			remove_drag.GetComponent<Particles_Run>().enabled=true;
			OtherGameObject.GetComponent<Third_Scene>().Tool4();break;
		case 4:break;case 5:break;
		default:Debug.Log ("Script Number is out Of Range............");break;
		}
	}
}
