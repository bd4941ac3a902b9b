/*
 * Spawns one copy of Particles1 at Position1's position when Particles1 is set, then removes this
 * component so the work happens once.
 */
using UnityEngine;

public class Particles_Run : MonoBehaviour {
	
	public GameObject Particles1;
	public GameObject Position1;

	void Start () {

		if (Particles1) {

						GameObject to_atea = Instantiate (Particles1, Position1.transform.position, Quaternion.identity)as GameObject;
				}
	
				Destory_Object ();
	}
		
	void Destory_Object(){

		Destroy(this.gameObject.GetComponent<Particles_Run>());
	}

	}
