/*
 * Scales other_obj to itween_x by itween_y in local scale while moving this object to
 * move_position. Both tweens are linear and use the same Itween_time and Itween_delay, so they
 * start and finish together.
 */
using UnityEngine;

public class Knife_Move1 : MonoBehaviour {

	public Transform move_position;
	public GameObject other_obj;
	public float itween_x = 1f;
	public float itween_y = 1f;
	public float Itween_time = 2f;
	public float Itween_delay = 0.5f;
	public float time_complete = 5f;

	void Start () {
		iTween.ScaleTo (other_obj, iTween.Hash ("x", itween_x, "y", itween_y, "local", true, "time", Itween_time, "delay", Itween_delay, "easetype", iTween.EaseType.linear, "oncomplete", "not","oncompletetarget",gameObject));
		// Each tween sends its completion message to this object, so the methods named by the two
		// "oncomplete" entries must be on this GameObject.
		iTween.MoveTo (gameObject, iTween.Hash ("position", move_position.position,"local", true, "time", Itween_time, "delay", Itween_delay, "easetype", iTween.EaseType.linear, "oncomplete", "Complete_Process","oncompletetarget",gameObject));
	}
}
