/*
 * Bounces other_Obj to one point and then to a second, as a two-step iTween chain linked by an
 * oncomplete callback.
 */
using UnityEngine;

public class Test : MonoBehaviour {

	public GameObject other_Obj;
	public Transform coming_Position, out_Position;

	public float itween_x = 1.0f, itween_y = 1.0f, itween_x_down = 1.0f, itween_y_down = 1.0f;
	public float Itween_time = 2.0f, Itween_delay = 0.5f, time_complete = 5.0f;

	// Use this for initialization
	void Start () {
	
	}

	void Test1 () {
		// Each leg takes 1 s after Itween_delay. On arrival iTween calls Test2 on this object,
		// which starts the second leg toward the down coordinates.
		iTween.MoveTo(other_Obj, iTween.Hash("x", itween_x, "y", itween_y, "time", 1.0f, 
		                                     "delay", Itween_delay, "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "Test2",
		                                     "oncompletetarget", gameObject));
	}
	void Test2 () {
		iTween.MoveTo(other_Obj, iTween.Hash("x", itween_x_down, "y", itween_y_down, 
		                                     "time", 1.0f,
		                                     "delay", Itween_delay, "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "not",
		                                     "oncompletetarget", gameObject));
	}
}
