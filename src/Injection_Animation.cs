/*
 * Plays other_Obj's tk2d sprite animation when it has an animator, then calls the empty
 * Complete_Process after time_complete seconds.
 */
using UnityEngine;

public class Injection_Animation : MonoBehaviour {

	public GameObject other_Obj;
	public float time_complete=5f;

	// Use this for initialization
	void Start () {
	
		if (other_Obj.GetComponent<tk2dSpriteAnimator>()) {
			
			other_Obj.GetComponent<tk2dSpriteAnimator>().Play();
		}
		Invoke("Complete_Process",time_complete);
	}
	
	void Complete_Process(){}
}
