using UnityEngine;

public class DestroyOnLoad : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		// Removes an object tagged DOnLoad left from an earlier scene so only one copy stays.
		if (GameObject.FindGameObjectWithTag("DOnLoad"))
		{

			Destroy (GameObject.FindGameObjectWithTag("DOnLoad"));
		}

	}


	void Start () {
	
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
