/*
 * Drives an image carousel. Awake stores each item's starting place as a tempObjectUse copy,
 * resets imgCounter and GameManager.imageNumber, and marks item 0 with particles. ImageIndexPlus
 * and ImageIndexMinus send the current item up and change the index with wraparound. Completion
 * then calls Image_Change, which bounces the new current item into the first slot, and
 * Image_Change_Sound, which marks it. Image1 to Image4 record a choice and load scene 2.
 */
using UnityEngine;

public class Selection_Script : MonoBehaviour {

	public GameObject Particles1,Particles2,Particles3,Particles4;
	public GameObject[] Arrays;
	private GameObject[] ArrayPosition;
	public GameObject tempObjectUse;
	public int imgCounter;

	void Awake()
	{
		ArrayPosition = new GameObject[Arrays.Length];
		for(int i=0;i<Arrays.Length;i++)
		{
			// These copies fix the original slot positions, and Image_Change uses the first one as
			// the spot for whichever item is current.
			ArrayPosition[i] = Instantiate (tempObjectUse, Arrays[i].transform.position, Quaternion.identity) as GameObject; 
		}
		imgCounter = 0;
		// imageNumber stays 0 until Image1 to Image4 set it to 1 to 4, one higher than the array
		// index.
		GameManager.Instance.imageNumber = 0;

		GameObject ss = Instantiate(Particles4,Arrays[imgCounter].transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;

		GameObject se = Instantiate(Particles1,Arrays[imgCounter].transform.position,Quaternion.identity) as GameObject;
		se.GetComponent<Renderer>().sortingOrder = 100;
	}
	void Start () {
	}
	void ImageIndexPlus()
	{
		GameObject ss = Instantiate(Particles2,GameObject.Find("button_Next").transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;
		// The tween has no "local" key, so the item rises to world y = 20 while keeping x.
		iTween.MoveTo (Arrays[imgCounter], iTween.Hash ("y", 20f,"time",1f,"delay",0f, "easetype",iTween.EaseType.easeInBack,"oncomplete","Image_Change","oncompletetarget",gameObject));
		// The counter changes right after the tween starts, so Image_Change later reads the new
		// index. With four items, 3 wraps to 0 on plus and 0 wraps to 3 on minus.
		imgCounter ++;
		if(imgCounter >= Arrays.Length)
		{
			imgCounter = 0;
		}
	}
	void ImageIndexMinus()
	{
		GameObject ss = Instantiate(Particles2,GameObject.Find("button_Back").transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;
		iTween.MoveTo (Arrays[imgCounter], iTween.Hash ("y", 20f,"time",1f,"delay",0f, "easetype",iTween.EaseType.easeInBack,"oncomplete","Image_Change","oncompletetarget",gameObject));			
		imgCounter --;
		if(imgCounter < 0)
		{
			imgCounter = Arrays.Length - 1;
		}
	}
	void Image_Change()
	{
		// Every newly selected item lands at ArrayPosition[0], the first slot's place.
		iTween.MoveTo (Arrays[imgCounter], iTween.Hash ("Position", ArrayPosition[0].transform.position, "time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","Image_Change_Sound","oncompletetarget",gameObject));
	}
	void Image_Change_Sound()
	{
		GameObject ss = Instantiate(Particles4,Arrays[imgCounter].transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;

		GameObject se = Instantiate(Particles1,Arrays[imgCounter].transform.position,Quaternion.identity) as GameObject;
		se.GetComponent<Renderer>().sortingOrder = 100;
	}

	void Image1()
	{
		GameObject ss = Instantiate(Particles4,Arrays[0].transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;
		// Uses Arrays[0] to Arrays[3], so Arrays must hold at least four items for all four
		// handlers.
		GameManager.Instance.imageNumber = 1;
		// The 2 s wait lets the particle burst show before scene index 2 loads.
		Invoke ("Next_Scene", 2f);
	}
	void Image2()
	{
		GameObject ss = Instantiate(Particles4,Arrays[1].transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;
		GameManager.Instance.imageNumber = 2;
		Invoke ("Next_Scene", 2f);
	}
	void Image3()
	{
		GameObject ss = Instantiate(Particles4,Arrays[2].transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;
		GameManager.Instance.imageNumber = 3;
		Invoke ("Next_Scene", 2f);
	}
	void Image4()
	{
		GameObject ss = Instantiate(Particles4,Arrays[3].transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;
		GameManager.Instance.imageNumber = 4;
		Invoke ("Next_Scene", 2f);
	}
	void Next_Scene()
	{
		Application.LoadLevel (2);
	}
}
