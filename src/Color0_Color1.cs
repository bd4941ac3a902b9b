using UnityEngine;

/// <summary>
/// The fade of a result part: to Alpha_Value, 0 for the parts that go and 1 for the parts that
/// come, as the scene sets it.
/// </summary>
public class Color0_Color1 : MonoBehaviour {

	public 		float Alpha_Value;
	public 		float Itween_time;
	public 		float Itween_delay;
	public 		int   direct_itween = 1 ;

	// Use this for initialization
	void Start () {

		// A value of 1 sets the alpha at once, and any other value fades after the delay. Either
		// way the component then removes itself.
		if(direct_itween==1)
		{gameObject.GetComponent<SpriteRenderer>().color = new Color (1,1,1,Alpha_Value);Destory_Complete();}
		else{iTween.ColorTo (gameObject, iTween.Hash ("a",Alpha_Value,"time", Itween_time,"delay",Itween_delay,"oncomplete", "Destory_Complete",			"oncompletetarget",gameObject));}}
	/// <summary>
	/// Removing the component means Start cannot run a second time on this object.
	/// </summary>
	void Destory_Complete () {
		Destroy (gameObject.GetComponent<Color0_Color1>());
	}
}
