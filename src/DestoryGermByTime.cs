/*
 * Removes this object after destory_object_by_time seconds and at 14 s lowers the shared target
 * score, never below 0. A lifetime under 14 cancels that call.
 */
using UnityEngine;

public class DestoryGermByTime : MonoBehaviour {
	
	public float destory_object_by_time = 15;
	
	// Use this for initialization
	void Start () {
		Destroy (this.gameObject, destory_object_by_time);	
		Invoke ("DecreaseTagerScore", 14);
	}
	
	void DecreaseTagerScore() {
		GameManager.Instance.target_score--;
		if (GameManager.Instance.target_score < 0)
			GameManager.Instance.target_score = 0;
	}
}
