/*
 * Scales other_obj to itween_x/itween_y while moving this object to
 * withx_sale_move/withy_sale_move in local space. Both tweens share the same time and delay, so
 * they run in step.
 */
using UnityEngine;

public class Knife_move : MonoBehaviour {
	
	public float withx_sale_move;
	public float withy_sale_move;
	public GameObject other_obj;
	public GameObject Scene_Name;
	public float itween_x=1f;
	public float itween_y=1f;
	public float Itween_time=2f;
	public float Itween_delay=0.5f;
	public float time_complete=5f;
	
	
	
	void Start () {
		iTween.ScaleTo(other_obj,iTween.Hash("x",itween_x,"y",itween_y,"local",true,"time",Itween_time,"delay",Itween_delay,
		                                     "easetype",iTween.EaseType.linear,"oncomplete","not","oncompletetarget",this.gameObject));
		
		// Only the move tween's completion reaches Complete_Process, which does nothing.
		iTween.MoveTo(this.gameObject,iTween.Hash("x",withx_sale_move,"y",withy_sale_move,"local",true,"time",Itween_time,"delay",Itween_delay,
		                                          "easetype",iTween.EaseType.linear,"oncomplete","Complete_Process","oncompletetarget",this.gameObject));
	}
	
	void Complete_Process(){}

}
