/*
 * Gives its object a trigger PolygonCollider2D when it has no 2D collider yet, then removes this
 * component one second after Start.
 */
using UnityEngine;

public class Add_Collider : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
		if(!gameObject.GetComponent<Collider2D>())
		{

			gameObject.AddComponent<PolygonCollider2D>();
			gameObject.GetComponent<PolygonCollider2D>().isTrigger= true;
		}

		Invoke("Destory_Script",1.0f);
	}



	void Destory_Script () {

		Destroy (gameObject.GetComponent<Add_Collider>());
	
	}






}
