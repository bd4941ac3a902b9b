/*
 * Removes this object's Drag component, then removes itself one second later.
 */
using UnityEngine;

public class Disable_Drag : MonoBehaviour {
	void Start () {
		Destroy (gameObject.GetComponent <Drag> ());

		Invoke ("Destory_Script", 1);
	}

	void Destory_Script () {
		Destroy (gameObject.GetComponent <Disable_Drag>());
	}
}
