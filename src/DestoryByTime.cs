/*
 * Destroys its whole game object two seconds after it starts.
 */
using UnityEngine;

public class DestoryByTime : MonoBehaviour {

	void Start () {
	Destroy (gameObject, 2f);
	}

}
