using UnityEngine;

public class Rotation1 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// One whole turn about z.
		iTween.RotateBy(gameObject, iTween.Hash("z", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
	}
}
