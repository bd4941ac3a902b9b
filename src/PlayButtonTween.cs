using UnityEngine;

/// <summary>
/// Added when a level button becomes tappable: it pulses until the button's own handler stops it
/// with iTween.Stop.
/// </summary>
public class PlayButtonTween : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(gameObject.transform.localScale.x+0.1f,gameObject.transform.localScale.y+0.1f,gameObject.transform.localScale.z),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
