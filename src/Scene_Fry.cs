/*
 * Function1 enables Result_img on the object named Bowl, which starts its effect.
 */
using UnityEngine;

public class Scene_Fry : MonoBehaviour {

	void Start () {
		
	}
	void Update () {
		
	}
	public void Function1()
	{
		GameObject.Find("Bowl").GetComponent<Result_img>().enabled=true;
	}
}
