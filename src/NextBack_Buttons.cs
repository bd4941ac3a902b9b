/*
 * Makes this object a tk2d button that, when pressed, shows optional particles and loads scene
 * sceneNumber after press_Delay seconds.
 */
using UnityEngine;

public class NextBack_Buttons : MonoBehaviour {
	public float press_Delay;
	public GameObject Particles;
	public int sceneNumber = 1;

	void Start () {
		if(!GetComponent<tk2dButton>()){
			gameObject.AddComponent<tk2dButton>();
		}
		GetComponent<tk2dButton>().viewCamera = Camera.main;
		GetComponent<tk2dButton> ().targetObject = gameObject;
		// ActionDown fires on touch-down rather than release and calls Press_Button on
		// targetObject, which is this object.
		GetComponent<tk2dButton>().ActionDown = "Press_Button";
	}
	public void Press_Button()
	{
		if(Particles)
		{
			GameObject ss = Instantiate (Particles,gameObject.transform.position,Quaternion.identity) as GameObject ;
		}
		Invoke ("Next_Scene",press_Delay);
	}
	void Next_Scene()
	{
		Application.LoadLevel (sceneNumber);
	}
}
