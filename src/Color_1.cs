/*
 * Makes the sprite fully opaque, either at once when direct_itween is 1 or through a timed,
 * delayed iTween alpha tween, and removes this component when done.
 */
using UnityEngine;

public class Color_1 : MonoBehaviour {

	public 		float Itween_time;
	public 		float Itween_delay;
	public 		int   direct_itween = 1 ;

	// Use this for initialization
	void Start () {

		if(direct_itween==1)
		{gameObject.GetComponent<SpriteRenderer>().color = new Color (1,1,1,1);Destory_Complete();}
		else{iTween.ColorTo (gameObject, iTween.Hash ("a",1f,"time", Itween_time,"delay",Itween_delay,"oncomplete", "Destory_Complete",			"oncompletetarget",gameObject));}}
	void Destory_Complete () {
		Destroy (gameObject.GetComponent<Color_1>());
	}
	// Update is called once per frame
	void Update () {
	}
}
