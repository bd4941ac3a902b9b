using UnityEngine;

/// <summary>
/// The thermometer's reading on "red_image": the red column grows, then the level unlocks its
/// next button.
/// </summary>
public class Thermater : MonoBehaviour {

	public float itween_y=1f;
	public float Itween_time=2f;
	public float Itween_delay=0.5f;

	void Start () {

		iTween.ScaleTo(this.gameObject,iTween.Hash("y",itween_y,"time",Itween_time,"delay",Itween_delay,
		                                          "easetype",iTween.EaseType.linear,"oncomplete","Complete_Process","oncompletetarget",this.gameObject));
	}

	void Complete_Process(){

		// Requires an object named "4th_Scene" with a Forth_Script, or this throws.
		GameObject.Find("4th_Scene").GetComponent<Forth_Script>().Tool11();
	}
}
