/*
 * On start, scales this object linearly to itween_x by itween_y over Itween_time seconds after
 * Itween_delay. It removes this component when iTween reports completion.
 */
using UnityEngine;

public class Enable_PopUp : MonoBehaviour {
    public float itween_x = 1, itween_y = 1, Itween_time = 2, Itween_delay = 0.5f;

    void Start()
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", itween_x, "y", itween_y, "time", Itween_time, "delay", Itween_delay, "easetype", iTween.EaseType.linear, "oncomplete", "Complete_Process", "oncompletetarget", this.gameObject));
    }
    void Complete_Process()
    {
        Destroy(gameObject.GetComponent<Enable_PopUp>());
    }
}
