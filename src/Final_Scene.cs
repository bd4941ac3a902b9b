using UnityEngine;

/// <summary>
/// Schedules an ad call four seconds after the scene starts.
/// </summary>
public class Final_Scene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Calling Function For ADS...
		Invoke("AdsShow",4);
	}
	void AdsShow(){
	}
	// Update is called once per frame
	void Update () {
	
	}
}
