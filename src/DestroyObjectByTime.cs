using UnityEngine;

public class DestroyObjectByTime : MonoBehaviour {
	public float destory_object_by_time = 5f;

	// Use this for initialization
	void Start () {
		// Lifetime in seconds is set per instance and defaults to five.
		Destroy (gameObject, destory_object_by_time);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
