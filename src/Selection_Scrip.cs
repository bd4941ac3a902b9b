/*
 * Makes the object a tk2d button. A press stores selection_number in GameManager, spawns optional
 * particles and loads build index sceneNumber after press_Delay seconds.
 */
using UnityEngine;
public class Selection_Scrip : MonoBehaviour {
public GameObject Particles;
public float press_Delay;
public int sceneNumber=1;
public int selection_number=1;
	void Start(){
		if (!GetComponent<tk2dButton> ()) {
						gameObject.AddComponent <tk2dButton>();
				}
				GetComponent<tk2dButton> ().viewCamera = Camera.main;
				GetComponent<tk2dButton> ().targetObject = this.gameObject;
				// The button calls the handler by method name, so renaming Press_Button breaks the
				// link.
				GetComponent<tk2dButton> ().ActionDown = "Press_Button";
	}
	public void Press_Button(){
		GameManager.Instance.selection_number = selection_number;
		if (Particles) {

			GameObject particles = Instantiate (Particles, gameObject.transform.position, Quaternion.identity)as GameObject;	
		}

		this.Invoke ("Next_Scene",press_Delay);
		
	}
	void Next_Scene(){

		Application.LoadLevel (sceneNumber);
		
	}

}
