using UnityEngine;

public class Ballon_Script : MonoBehaviour {

	public GameObject Particles1;
	public GameObject Particles2;
	public GameObject Particles3;
	public GameObject Particles4;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Only Particles1 is spawned; the balloon object is destroyed right after.
	/// </summary>
	void Balloon()
	{
		GameObject Particles_one = Instantiate(Particles1, gameObject.transform.position, Quaternion.identity) as GameObject;
		Destroy(gameObject);
	}

}
