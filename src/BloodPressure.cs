/*
 * Drives a needle gauge worked by a button. Start grows coming_out_obj to full size, enables the
 * tk2dButton and spawns particles at position_needle. Each press swaps the sprite and swings the
 * needle to rotation, and each release swings it back. button_counter counts presses; the release
 * on which it equals button_counter_limit locks the button and leads to Complete_Process.
 */
using UnityEngine;


public class BloodPressure : MonoBehaviour {

	public int button_counter;
	public float rotation = 280.0f;
	public float itween_time = 1.0f;

	public int button_counter_limit = 4;
	public GameObject coming_out_obj;
	public GameObject needle;
	public GameObject Particles;
	public GameObject position_needle;



	// Use this for initialization
	void Start () {

		button_counter = 0;

		iTween.ScaleTo(coming_out_obj, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 1.0f, "delay", 0.0f,"easetype", iTween.EaseType.linear, "oncomplete", "not", "oncompletetarget", gameObject));

		if(gameObject.GetComponent<tk2dButton>())
		{
			gameObject.GetComponent<tk2dButton>().enabled = true;
		}

		if(Particles)
		{
			GameObject Particles_get = 	Instantiate(Particles,position_needle.transform.position,Quaternion.identity) as GameObject;
		}
	}
	

	void Button_Down () {

		button_counter++;

		// Sprites load from a Resources folder each time, so "BP/1" and "BP/2" must exist there.
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("BP/2");
		
		iTween.RotateTo(needle, iTween.Hash("z", rotation, "time", itween_time, "delay", 0.0f, "easeType",iTween.EaseType.easeOutBack,"looptype",  iTween.LoopType.none));

		if(Particles)
		{
			GameObject Particles_get = Instantiate(Particles,position_needle.transform.position,Quaternion.identity) as GameObject;
		}
	}
	
	void Button_Up () {

		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("BP/1");
		
		// Only an exact match ends the sequence. With the default limit of 4, the first three
		// releases return the needle in itween_time, and the fourth returns it in itween_time + 1
		// after a 0.5 s delay.
		if(button_counter != button_counter_limit)
		{
			iTween.RotateTo(needle, iTween.Hash("z", 0.0f, "time", itween_time, "delay", 0.0f, "easeType",iTween.EaseType.easeOutBack,"looptype",  iTween.LoopType.none));
		}
		else
		{
			gameObject.GetComponent<tk2dButton>().enabled = false;
			
			iTween.RotateTo(needle, iTween.Hash("z", 0.0f, "time", itween_time + 1.0f, "delay", 0.5f, "easeType",iTween.EaseType.easeOutBack,"looptype",  iTween.LoopType.none,"oncomplete", "Complete_Process", "oncompletetarget", gameObject));
		}
	}

	void Complete_Process()
	{
		Destroy(coming_out_obj);
		// GameObject.Find matches only an active object named 4th_Scene; if none exists the
		// chained call throws.
		GameObject.Find("4th_Scene").GetComponent<Forth_Script>().Tool33();
	}

}
