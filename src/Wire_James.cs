/*
 * Sets up a wire scene. Start clears the selection and done flags for the five wire colours in
 * GameManager, slides wire_Dialog onto its position marker and schedules AdsShow after four
 * seconds. Tool1, called from outside this class, turns on the dialog's Up component and slides
 * next_button onto its marker.
 */
using UnityEngine;

public class Wire_James : MonoBehaviour {

	public GameObject wire_Dialog;
	public GameObject wire_dialog_position;
	public GameObject next_button;
	public GameObject next_button_positon;

	// Use this for initialization
	void Start () {

		// Setting Global Values .

		GameManager.Instance.isBlackWire = false;
		// All ten flags, a selected and a done flag for each of black, blue, green, red and
		// yellow, are cleared on every load, so progress from an earlier visit does not carry
		// over.
		GameManager.Instance.isBlackWireDone = false;

		GameManager.Instance.isBlueWire = false;
		GameManager.Instance.isBlueWireDone = false;
		
		GameManager.Instance.isGreenWire = false;
		GameManager.Instance.isGreenwireDone = false;
		
		GameManager.Instance.isRedWire = false;
		GameManager.Instance.isRedWireDone = false;
		
		GameManager.Instance.isYellowWire = false;
		GameManager.Instance.isYellowWireDone = false;


		iTween.MoveTo(wire_Dialog, iTween.Hash("Position", wire_dialog_position.transform.position, "time", 2.0f, "delay", 0.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Buttons_Coming_Ending", "oncompletetarget", gameObject));

		Invoke("AdsShow",4.0f);

	}


	void AdsShow () {
	}
	// Update is called once per frame
	void Update () {
	
	}


	public void Tool1()
	{
		// Enabling Up starts the dialog's exit, and the next button slides in over two seconds.
		wire_Dialog.GetComponent<Up>().enabled = true;

		iTween.MoveTo(next_button, iTween.Hash("Position", next_button_positon.transform.position, "time", 2.0f, "delay", 0.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Buttons_Coming_Ending", "oncompletetarget", gameObject));
	}






}
