/*
 * Sets three germ counts in GameManager, moves this object back and forth toward position_move,
 * and spawns a random germ prefab at the object's current position every 2 s, starting after 2 s.
 */
using UnityEngine;

public class Scene_9 : MonoBehaviour {
	public Transform position_move;
	public float time = 30f;
	public float delay = 2f;

	void Start () {
		GameManager.Instance.germs_home_value = 20;
		GameManager.Instance.germs_home1_value = 30;
		GameManager.Instance.germs_home2_value = 15;

		// With pingPong, the object takes time seconds to reach the target and the same time to
		// return, and it repeats indefinitely.
		iTween.MoveTo (gameObject, iTween.Hash ("position",position_move.position,"time",time,"delay",delay,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		InvokeRepeating ("Germs_Instantiation",2,2f);
		Invoke ("AdsShow",4f);
	}
	void AdsShow()
	{
	}
	
	void Update () {
		
	}
	void Germs_Instantiation()
	{
		// Any one of the germs in the Germs folder, however many it holds.
		object[] ss = Resources.LoadAll ("Germs");
		int sd = Random.Range (0, 10);
		// Integer Random.Range excludes its upper bound, so the index spans 0 to Length − 1. The
		// folder must hold at least one GameObject asset.
		GameObject go = ss [Random.Range (0, ss.Length)]as GameObject;
		go = Instantiate (go,gameObject.transform.position,Quaternion.identity)as GameObject;
	}
}
