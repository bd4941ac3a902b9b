/*
 * Scales this object linearly to (itween_x, itween_y) over Itween_time seconds after Itween_delay,
 * then removes this component once the tween completes.
 */
using UnityEngine;

public class Disable_PopUp : MonoBehaviour {

    public float itween_x;
    public float itween_y;
    public float Itween_time = 2;
    public float Itween_delay = 0.5f;

	// Use this for initialization
	void Start () {
        
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", itween_x, "y",itween_y,"time",Itween_time,"delay",Itween_delay,"easetype",iTween.EaseType.linear,"oncomplete","Complete_Process","oncompletetarget",this.gameObject));
	
	}

    void Complete_Process()
    {
        Destroy(this.gameObject.GetComponent<Disable_PopUp>());
    }
}
