/*
 * When neither the object nor any child has a 2D collider, gives every object holding a
 * SpriteRenderer (the object itself included) a trigger PolygonCollider2D, then removes this
 * component a second later.
 */
using UnityEngine;

public class Add_Collider_In_Component : MonoBehaviour {

	public SpriteRenderer[] Arrays;
	// Use this for initialization
	void Start () {
	
		if(!GetComponentInChildren<Collider2D>())
		{
			// The array is filled only in this branch, so it stays as set in the Inspector when a
			// collider already exists.
			Arrays = gameObject.GetComponentsInChildren<SpriteRenderer>();

			for(int i=0;i<Arrays.Length;i++)
			{
				Arrays[i].gameObject.AddComponent<PolygonCollider2D>();
				Arrays[i].gameObject.GetComponent<PolygonCollider2D>().isTrigger= true;
			}
		}
		Invoke("Destory_Script",1.0f);
	}


	void Destory_Script () {
		
		Destroy (gameObject.GetComponent<Add_Collider_In_Component>());
		
	}
}
