/*
 * Shows elapsed time in one of two ways. If counting_object is set, it counts once per second from
 * 1 into its tk2dTextMesh until counter_target. Otherwise it turns z_rotation_object to zValue,
 * sends function_name to target_Object when the turn ends, and can reset the needle later. Start
 * and OnEnable run the same setup and then disable the script, which stops only Update; the
 * scheduled Counting calls and tween callbacks still arrive. Re-enabling the component restarts
 * the timer.
 */
using UnityEngine;

public class Counting_Script : MonoBehaviour {
	/// <summary>
	/// Starts at 1 on every setup, so the first Counting tick shows 2.
	/// </summary>
	public int counter;
	public int counter_limite = 10;
	public int counter_difference = 5;
	public int counter_target = 100;

	public float zValue = 90.0f;
	public float zTime = 3.0f;
	public float zDelay = 1.0f;
	/// <summary>
	/// Z angle the needle snaps to in Time_Ending1.
	/// </summary>
	public float reset_Value;

	public float reset_time_needle = 1.0f;

	public string sprite_name = string.Empty;
	public string function_name = string.Empty;
	public string folder_name;


	public GameObject counting_object;
	public GameObject z_rotation_object;
	public GameObject target_Object;
	// Use this for initialization
	void Start () {

		// Always setting this value.
		counter = 1;

		if(counting_object)
		{

			InvokeRepeating("Counting",1.0f,1.0f);
		}
		else
		{
			// Time ticking here.
			iTween.RotateTo(z_rotation_object, iTween.Hash("z", zValue, "time", zTime, "delay", zDelay, "easetype",iTween.EaseType.linear,"looptype",  iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Time_Ending", "oncompletetarget", gameObject));

		}

		// Disable script here. Becareful for adding script again.
		gameObject.GetComponent<Counting_Script>().enabled = false;

	}

	/// <summary>
	/// Re-runs Start's setup, so enabling the component again restarts the count or the needle
	/// turn.
	/// </summary>
	void OnEnable () {
		
		// Always setting this value.
		counter = 1;
		
		if(counting_object)
		{
			
			InvokeRepeating("Counting",1.0f,1.0f);
		}
		else
		{
			// Time ticking here.
			iTween.RotateTo(z_rotation_object, iTween.Hash("z", zValue, "time", zTime, "delay", zDelay, "easetype",iTween.EaseType.linear,"looptype",  iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Time_Ending", "oncompletetarget", gameObject));
			
		}
		
		// Disable script here. Becareful for adding script again.
		gameObject.GetComponent<Counting_Script>().enabled = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Counting () {
		
		counter++;

		if(counting_object)
		{
			counting_object.GetComponent<tk2dTextMesh>().text = counter.ToString();
		}


		// limit 10
		if(counter == counter_limite && counter != counter_target)
		{
			// The limit moves ahead by counter_difference each time it is reached. With defaults
			// 10, 5 and 100, the limit goes 10, 15, … 100, and at 100 the target check wins and
			// the repeating call is cancelled.
			counter_limite = counter_limite + counter_difference;
		}
		else
		{
			// Counting never stops unless counter exactly hits counter_target.
			if(counter == counter_target)
			{
				CancelInvoke("Counting");
			}
		}
		
	}


	void Time_Ending()
	{
		if(target_Object)
		{
			target_Object.SendMessage(function_name);
		}

		// A reset time of zero or below leaves the needle where the turn ended.
		if(reset_time_needle > 0.0f)
		{
			Invoke("Time_Ending1",reset_time_needle);
		}
	}


	void Time_Ending1()
	{
		// Sets localRotation directly, snapping without a tween.
		z_rotation_object.transform.localRotation = Quaternion.Euler(0.0f,0.0f,reset_Value);
	}








}
