/*
 * Turns the object into a button that switches one set of objects off and another on, with
 * optional particles. If auto_array_fill is set, deactive_list is filled from its direct children.
 */
using UnityEngine;
public class SetActiveAndDeAective : MonoBehaviour {
	public GameObject[] deactive_list;
	public GameObject[] active_list;
	public GameObject auto_array_fill;
	public GameObject Particles;
	void Start(){
	if (auto_array_fill) {
			// Replaces any list set in the inspector with the children in order; a parent with no
			// children leaves the list empty.
			deactive_list=new GameObject[auto_array_fill.transform.childCount];
			for(int i=0;i<auto_array_fill.transform.childCount;i++){
				deactive_list[i]=auto_array_fill.transform.GetChild (i).gameObject;
			}
		}
		if (this.gameObject.GetComponent<tk2dButton> ()) {
		
			this.gameObject.GetComponent<tk2dButton> ().targetObject = this.gameObject;
			this.gameObject.GetComponent<tk2dButton> ().ActionDown = "Active_Deactive";
		} 
		else {
						this.gameObject.AddComponent<tk2dButton> ();
						GetComponent<tk2dButton> ().viewCamera = Camera.main;
						GetComponent<tk2dButton> ().targetObject = this.gameObject;
						GetComponent<tk2dButton> ().ActionDown = "Active_Deactive";
				}
	}
	void Update(){

	}
	void Active_Deactive(){
		// Deactivation runs before activation, so an object found in both lists ends up active.
		for (int i=0; i<deactive_list.Length; i++) {
			deactive_list[i].SetActive(false);
		}

		for (int i=0; i<active_list.Length; i++) {
			active_list[i].SetActive(true);
		}
			if (Particles) {

			GameObject particles = Instantiate (Particles, gameObject.transform.position, Quaternion.identity)as GameObject;	
		}

	
	}
	
}
