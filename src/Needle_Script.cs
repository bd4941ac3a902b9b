/*
 * Runs a timed stitching sequence. Needle() plays the needle animation, waits time_animation, then
 * Needle_1 bounces the needle to the first target, swaps cut_image to the next picture from
 * Resources and spawns optional particles. When the move completes, the matching NeedleNmove plays
 * the animation again and schedules the next step. After six moves, Needle_7 shows the last
 * picture and passes control to Six_Stitching.Tool1 on the "6th_Scene" object.
 */
using UnityEngine;

public class Needle_Script : MonoBehaviour {

	public GameObject Needle_Object;
	public tk2dSprite[] needle;
	public GameObject needle_positoin;
	public GameObject cut_image;
	/// <summary>
	/// This is the pause between playing the animation and starting the next move. Start sets it to
	/// 1 s.
	/// </summary>
	float time_animation;
	public GameObject Particles;

	void Start () {
		// When needle_positoin has sprites in its hierarchy, they replace the inspector array as
		// the stitch targets. Needle_1 to Needle_6 read indexes 0 to 5, so at least six are
		// needed.
		if(needle_positoin && needle_positoin.GetComponentInChildren<tk2dSprite>()){
			needle = needle_positoin.GetComponentsInChildren<tk2dSprite>();
		}
		time_animation = 1f;
	}

	void Update () {
		
	}
	/// <summary>
	/// This is the public entry point of the chain, and calling it again mid-sequence starts a
	/// second overlapping chain.
	/// </summary>
	public void Needle()
	{
		if(Needle_Object.GetComponent<tk2dSpriteAnimator>())
		{
		  Needle_Object.GetComponent<tk2dSpriteAnimator>().Play();
		}
		// Timing: Needle_1 runs at 1 s, its move waits 1 s and takes 1 s, and each later step adds
		// 3 s. Needle_6 runs at 16 s and Needle_7 at 19 s.
		Invoke ("Needle_1",time_animation);
	}
	void Needle_1()
	{
		iTween.MoveTo(Needle_Object, iTween.Hash("x",needle[0].transform.position.x, "y",needle[0].transform.position.y, "time",1f,"delay",1f, "easetype",iTween.EaseType.easeOutBounce, "oncomplete","Needle_1move", "oncompletetarget",gameObject));
		// Pictures load from the Resources path Cut/1 through Cut/7, one per step, so all seven
		// must exist there.
		cut_image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Cut/1");
		if(Particles){
			// Only this first burst is placed at cut_image. Later bursts appear at the needle's
			// current position.
			GameObject ss = Instantiate (Particles,cut_image.transform.position,Quaternion.identity)as GameObject;
		}
	}
	void Needle_1move()
	{
		if(Needle_Object.GetComponent<tk2dSpriteAnimator>())
		{
			Needle_Object.GetComponent<tk2dSpriteAnimator>().Play();
		}
		// Each NeedleNmove repeats this pattern: it animates and then schedules the next numbered
		// step after time_animation.
		Invoke ("Needle_2",time_animation);
	}
	void Needle_2()
	{
		iTween.MoveTo(Needle_Object, iTween.Hash("x",needle[1].transform.position.x, "y",needle[1].transform.position.y, "time",1f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","Needle_2move", "oncompletetarget",gameObject));
		cut_image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Cut/2");
		if(Particles){
		GameObject ss=Instantiate (Particles,Needle_Object.transform.position,Quaternion.identity)as GameObject;
		}
	}
	void Needle_2move()
	{
		if(Needle_Object.GetComponent<tk2dSpriteAnimator>())
		{
			Needle_Object.GetComponent<tk2dSpriteAnimator>().Play();
		}
		Invoke ("Needle_3",time_animation);
	}
	void Needle_3()
	{
		iTween.MoveTo(Needle_Object, iTween.Hash("x",needle[2].transform.position.x, "y",needle[2].transform.position.y, "time",1f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","Needle_3move", "oncompletetarget",gameObject));
		cut_image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Cut/3");
		if(Particles){
		GameObject ss=Instantiate (Particles,Needle_Object.transform.position,Quaternion.identity)as GameObject;
		}
	}
	void Needle_3move()
	{
		if(Needle_Object.GetComponent<tk2dSpriteAnimator>())
		{
			Needle_Object.GetComponent<tk2dSpriteAnimator>().Play();
		}
		Invoke ("Needle_4",time_animation);
	}
	void Needle_4()
	{
		iTween.MoveTo(Needle_Object, iTween.Hash("x",needle[3].transform.position.x, "y",needle[3].transform.position.y, "time",1f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","Needle_4move", "oncompletetarget",gameObject));
		cut_image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Cut/4");
		if(Particles){
		GameObject ss=Instantiate (Particles,Needle_Object.transform.position,Quaternion.identity)as GameObject;
		}
	}
	void Needle_4move()
	{
		if(Needle_Object.GetComponent<tk2dSpriteAnimator>())
		{
			Needle_Object.GetComponent<tk2dSpriteAnimator>().Play();
		}
		Invoke ("Needle_5",time_animation);
	}
	void Needle_5()
	{
		iTween.MoveTo(Needle_Object, iTween.Hash("x",needle[4].transform.position.x, "y",needle[4].transform.position.y, "time",1f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","Needle_5move", "oncompletetarget",gameObject));
		cut_image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Cut/5");
		if(Particles){
			GameObject ss=Instantiate (Particles,Needle_Object.transform.position,Quaternion.identity)as GameObject;
		}
	}
	void Needle_5move()
	{
		if(Needle_Object.GetComponent<tk2dSpriteAnimator>())
		{
			Needle_Object.GetComponent<tk2dSpriteAnimator>().Play();
		}
		Invoke ("Needle_6",time_animation);
	}
	void Needle_6()
	{
		iTween.MoveTo(Needle_Object, iTween.Hash("x",needle[5].transform.position.x, "y",needle[5].transform.position.y, "time",1f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","Needle_6move", "oncompletetarget",gameObject));
		cut_image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Cut/6");
		if(Particles){
			GameObject ss = Instantiate (Particles, Needle_Object.transform.position,Quaternion.identity)as GameObject;
		}
	}
	void Needle_6move()
	{
		if(Needle_Object.GetComponent<tk2dSpriteAnimator>())
		{
			Needle_Object.GetComponent<tk2dSpriteAnimator>().Play();
		}
		Invoke ("Needle_7",time_animation);
	}
	void Needle_7()
	{
		cut_image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Cut/7");
		if(Particles){
			GameObject ss = Instantiate (Particles, Needle_Object.transform.position,Quaternion.identity)as GameObject;
		}
		// This step does not move the needle. Its only link onward is this call, which needs an
		// object named "6th_Scene" carrying Six_Stitching.
		GameObject.Find("6th_Scene").GetComponent<Six_Stitching>().Tool1();
	}

}
