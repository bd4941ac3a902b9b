/*
 * Grows coming_out_obj to the set size, then makes this object pulse with optional sound for
 * time_complete seconds, after which it destroys itself and calls Tool22 on the 4th_Scene object's
 * script.
 */
using UnityEngine;

public class Heart_Script : MonoBehaviour {

	public GameObject coming_out_obj;
	public float itween_x=1f;
	public float itween_y=1f;
	public float Itween_time=1f;
	public float Itween_delay=0.5f;
	public float time_complete=5f;
	

	void Start () {

		iTween.ScaleTo(coming_out_obj,iTween.Hash("x",itween_x,"y",itween_y,"time",Itween_time,"delay",Itween_delay,
		                                          "easetype",iTween.EaseType.linear,"oncomplete","Process","oncompletetarget",this.gameObject));
	}
	

	void Process(){

		if (this.gameObject.GetComponent<AudioSource>()) {
			
			this.gameObject.GetComponent<AudioSource>().Play();
			
		}
	
	// The target is computed once from the current scale, so the ping-pong loop swings between the
	// current size and 0.06 larger in x and y.
	iTween.ScaleTo(this.gameObject,iTween.Hash("scale",new Vector3(this.gameObject.transform.localScale.x+0.06f,this.gameObject.transform.localScale.y+0.06f,0f),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		Invoke("Complete_Process",time_complete);
	}

	void Complete_Process(){

		if (this.gameObject.GetComponent<AudioSource>()) {
			
			this.gameObject.GetComponent<AudioSource>().Stop();
			
		}
		Destroy(this.gameObject);

		// Destroy takes effect only at the end of the frame, so this call still runs.
		GameObject.Find("4th_Scene").GetComponent<Forth_Script>().Tool22();
	}
}
