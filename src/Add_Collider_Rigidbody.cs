/*
 * Prepares its object for 2D physics, then removes this component one second after Start.
 */
using UnityEngine;

public class Add_Collider_Rigidbody : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// An existing Rigidbody2D is left as it is; only a newly added one gets zero gravity and
		// fixed rotation.
		if(!gameObject.GetComponent<Rigidbody2D>())
		{

			gameObject.AddComponent<Rigidbody2D>();
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
			gameObject.GetComponent<Rigidbody2D>().fixedAngle = true;
		}


		if(!gameObject.GetComponent<PolygonCollider2D>())
		{
			
			// This collider keeps its default non-trigger setting, so it collides solidly.
			gameObject.AddComponent<PolygonCollider2D>();
		}

		Invoke("Destory_Script",1.0f);
	}


	void Destory_Script () {
		
		Destroy (gameObject.GetComponent<Add_Collider_Rigidbody>());
		
	}
}
