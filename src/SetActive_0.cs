using UnityEngine;

/// <summary>
/// Left disabled in the scene; enabling it hides its object.
/// </summary>
public class SetActive_0 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.SetActive (false);
	}
}
