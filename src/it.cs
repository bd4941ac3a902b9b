/*
 * Animates the active object named tyre1: from Start it rotates to z 80 and scales to 2× while
 * ping-ponging every 0.5 s; player1 logs and moves it to tyre3's position.
 */
using UnityEngine;

public class it : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.RotateTo(GameObject.Find("tyre1"), iTween.Hash("z", 80, "time", 0.5f, "delay", 0.0f, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("tyre1"), iTween.Hash("x", 2.0f, "y", 2.0f, "time", 0.5f, "delay", 0.0f, "looptype", iTween.LoopType.pingPong));
	}

	// Update is called once per frame
	void Update () {
	
	}

	void player1()
	{
		Debug.Log("good");

		// Both tyre1 and tyre3 must exist and be active when player1 runs, or the Find results are
		// null.
		iTween.MoveTo(GameObject.Find("tyre1"), iTween.Hash("position", GameObject.Find("tyre3").transform.position, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "not", "oncompletetarget", gameObject));
	}
}
