using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Bobs 0.2 units left of its start and back; z is forced to 0.
		iTween.MoveTo(gameObject,iTween.Hash("position", new Vector3(gameObject.transform.position.x-0.2f,gameObject.transform.position.y,0),"easeType",iTween.EaseType.easeOutSine ,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	}
}
