using UnityEngine;

/// <summary>
/// Pushes the particle renderer's draw order above the scene sprites, 100 by default.
/// </summary>
public class SortingOrder : MonoBehaviour {
	public int sorting_Order =100;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sorting_Order;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
