using UnityEngine;

public class Scale_1 : MonoBehaviour {

	public 		float Itween_time;
	public 		float Itween_delay;
	public 		int   direct_itween = 1 ;

	// Use this for initialization
	void Start () {

		// A value of 1 grows to 1 at once, and any other value grows after the delay. Either
		// way the component then removes itself.
		if(direct_itween==1)
		{gameObject.transform.localScale = Vector3.one;Destory_Complete();}
		else{iTween.ScaleTo (gameObject, iTween.Hash ("scale",Vector3.one,"time", Itween_time,"delay",Itween_delay,"oncomplete", "Destory_Complete",			"oncompletetarget",gameObject));}}
	/// <summary>
	/// Removing the component means Start cannot run a second time on this object.
	/// </summary>
	void Destory_Complete () {
		Destroy (gameObject.GetComponent<Scale_1>());
	}
}
