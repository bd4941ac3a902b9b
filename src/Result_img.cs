/*
 * Runs a finishing effect once the component starts: it enables Color0_Color1 on every object in
 * both color arrays, plays the optional sound once and, if a spoon is set, replays the spoon path
 * every 1.4 seconds. With a target object set, Color_Process runs after time_to_Call_function
 * seconds, ends the spoon loop, spawns the particles and stops the sound.
 */
using UnityEngine;

public class Result_img : MonoBehaviour {
	
	public GameObject[] color1;
	public GameObject[] color0;
	public GameObject Particles;
	public GameObject targetObject;
	public string final_Function = string.Empty;
	public float time_to_Call_function;
	public AudioClip tool_fix_sound;
	public GameObject spoon;
	public GameObject spoon_animation_object;
	void Start ()
	{
		for (int i = 0; i < color0.Length; i++) {
			color0[i].GetComponent<Color0_Color1>().enabled=true;
		}

		for (int i = 0; i < color1.Length; i++) {
			color1[i].GetComponent<Color0_Color1>().enabled=true;
		}
		if(tool_fix_sound)
		{
			AudioSource source = this.gameObject.AddComponent<AudioSource>();
			source.playOnAwake = false;
			this.GetComponent<AudioSource>().PlayOneShot(tool_fix_sound);
		}
		if(targetObject)
		{
		// Without a target object, nothing cancels the spoon loop.
		Invoke("Color_Process",time_to_Call_function);
		}
		if(spoon)
		{
			InvokeRepeating("Spoon_Animation",0f,1.4f);
		}
	}
	void Color_Process ()
	{
		CancelInvoke("Spoon_Animation");
		if (Particles) {
			GameObject go=Instantiate(Particles,this.gameObject.transform.position,Quaternion.identity)as GameObject;
		}
		if(tool_fix_sound)
		{
			AudioSource source = this.gameObject.AddComponent<AudioSource>();
			source.playOnAwake = false;
			this.GetComponent<AudioSource>().Stop();
		}
	}
	
	
	void Update () {

	}
	void Spoon_Animation()
	{
		float temp = 0;
		// Each child of the path object is one waypoint. Delays grow by 0.05 s, so three children
		// start at 0.05, 0.10 and 0.15 s, and each tween lasts 0.4 s.
		for (int i = 0; i < spoon_animation_object.transform.childCount; i++) 
		{
			temp+=0.05f;
			iTween.MoveTo(spoon,iTween.Hash("Position",spoon_animation_object.transform.GetChild(i).transform.position,"time",0.4f,"delay",temp,"easeType",iTween.EaseType.linear,"oncomplete","Coming_Buttons3","OnCompleteTarget",this.gameObject));
			iTween.RotateTo(spoon,iTween.Hash("rotation",spoon_animation_object.transform.GetChild(i).transform.eulerAngles,"time",0.4f,"delay",temp,"easeType",iTween.EaseType.linear,"oncomplete","Coming_Buttons3","OnCompleteTarget",this.gameObject));
		}
	}
}
