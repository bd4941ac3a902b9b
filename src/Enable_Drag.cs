/*
 * Adds a Drag component to this object, then removes itself one second later.
 */
using UnityEngine;

public class Enable_Drag : MonoBehaviour {
	void Start () {
		gameObject.AddComponent (typeof(Drag));
		Invoke ("Destory_Script", 1);
	}
	
	void Destory_Script () {
		Destroy (gameObject.GetComponent <Enable_Drag>());
	}
}
