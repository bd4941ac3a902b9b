using UnityEngine;

// this script use for Next Back Button...
public class NextBack_Buttons2 : MonoBehaviour {
	/// <summary>
	/// The default value is a web address, not a scene number; Press_Button opens whatever string
	/// is set here.
	/// </summary>
	public string sceneNumber="https://play.google.com/store/search?q=alsanex&c=apps&hl=en";

	// Use this for initialization
	void Start () 
	{
		// The button is added at runtime if absent, so the object works without a tk2dButton set
		// up in the editor.
		if(!GetComponent<tk2dButton>()){
			gameObject.AddComponent<tk2dButton>();
		}
		GetComponent<tk2dButton>().viewCamera = Camera.main;
		GetComponent<tk2dButton>().targetObject = this.gameObject;
		// tk2dButton calls this method by name on targetObject, so renaming Press_Button breaks
		// the press.
		GetComponent<tk2dButton>().ActionDown = "Press_Button";
	}

	public void Press_Button () {
		Application.OpenURL(sceneNumber);
	}
	
	// Next Back Button
	
	private void Next_Scene(){
	}
	
	

}
