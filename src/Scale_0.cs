using UnityEngine;

public class Scale_0 : MonoBehaviour {

	public 		float Itween_time;
	public 		float Itween_delay;
	public 		int   direct_itween = 1 ;

	// Use this for initialization
	void Start () {

		// A value of 1 shrinks to 0 at once, and any other value shrinks after the delay. Either
		// way the component then removes itself.
		if(direct_itween==1)
		{gameObject.transform.localScale = Vector3.zero;Destory_Complete1();}
		else{iTween.ScaleTo (gameObject, iTween.Hash ("scale",Vector3.zero,"time", Itween_time,"delay",Itween_delay,"oncomplete", "Destory_Complete1",			"oncompletetarget",gameObject));}}
	/// <summary>
	/// Removing the component means Start cannot run a second time on this object.
	/// </summary>
	void Destory_Complete1 () {
		Destroy (gameObject.GetComponent<Scale_0>());
	}
}
