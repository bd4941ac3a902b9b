/*
 * Turns on the object's tk2dButton when it starts, then removes this one-shot component.
 */
using UnityEngine;

public class Enable_Button : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<tk2dButton> ().enabled = true;
		Destory_Complete ();
	}
	void Destory_Complete () {
		Destroy (gameObject.GetComponent<Enable_Button> ());
	}
}
