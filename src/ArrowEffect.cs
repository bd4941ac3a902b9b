/*
 * Scales the object's x toward 0.98 and back forever at a constant rate using iTween.
 */
using UnityEngine;

public class ArrowEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	iTween.ScaleTo(gameObject, iTween.Hash("x", 0.98, "loopType",iTween.LoopType.pingPong, "speed",0.1f, "easeType",iTween.EaseType.linear));
	}

	void Update () {
	}
}
