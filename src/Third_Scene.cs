/*
 * Runs a scene where four buttons unlock one after another. Awake saves each Arrays item's home
 * position as a marker and disables the buttons Arrays[2] to Arrays[5]. Start slides them in turn
 * to their markers, and the third landing unlocks the first button. Each ButtonN spins its button,
 * locks it and slides in tool Arrays[N+5], whose drag component is then enabled. The matching
 * public ToolN, called from outside this class, unlocks the next button, and Tool4 ends the scene.
 * Button_Next and Button_Back load the next or previous level two seconds after the press.
 */
using UnityEngine;

public class Third_Scene : MonoBehaviour {

	public GameObject Particles1;
	public GameObject Particles2;
	public GameObject Particles3;
	public GameObject Particles4;

	public GameObject[] Arrays;
	public GameObject[] ImageArray;

	public GameObject[] LeftRighUpDown;

	
	GameObject[] ArrayPosition;
	public GameObject tempObjectUse;


	
	int imgNumber = 2;

	void Awake()
	{
		// ArrayPosition[i] is a tempObjectUse copy at Arrays[i]'s starting spot; every later
		// MoveTo aims at these markers.
		ArrayPosition = new GameObject[Arrays.Length];
		for(int i=0;i<Arrays.Length;i++)
		{
			ArrayPosition[i] = Instantiate(tempObjectUse,Arrays[i].transform.position,Quaternion.identity) as GameObject;
		}

		// Buttons stay locked while they arrive; Enable_tk2dbutton unlocks them one at a time.
		for(int i=2;i<6;i++)
		{
			Arrays[i].GetComponent<tk2dButton>().enabled =false;
		}

		imgNumber = 2;
		Invoke("AdsShow",4.0f);
	}

	
	void AdsShow () {
	}

	
	// Use this for initialization
	void Start () {

		LeftRighUpDown[0].transform.position = new Vector3(-10.0f,0.0f,0.0f);
		LeftRighUpDown[1].transform.position = new Vector3(10.0f,0.0f,0.0f);
		LeftRighUpDown[2].transform.position = new Vector3(0.0f,10.0f,0.0f);
		LeftRighUpDown[3].transform.position = new Vector3(0.0f,-10.0f,0.0f);

		// Keeps y and puts Arrays[0] at x = 10 until Complete_Scene slides it back.
		Arrays[0].transform.position = new Vector3(10.0f,Arrays[0].transform.position.y,0.0f);

		Buttons_Coming();

	}




	void  Buttons_Coming () {

		for (var b = 2; b < 6; b++)
		{
		// The delay is b - 2 seconds and each move lasts 2 s, so the buttons land at 2, 3, 4 and 5
		// s, and their callbacks come in index order.
		iTween.MoveTo(Arrays[b], iTween.Hash("Position", ArrayPosition[b].transform.position, "time", 2.0f, "delay", (b-2)*1.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Buttons_Coming_Ending", "oncompletetarget", gameObject));
		}
	}


	void Buttons_Coming_Ending()
	{
		// imgNumber starts at 2 and follows the landing order, so each burst appears on the button
		// that has just landed.
		GameObject Particles = Instantiate(Particles3,Arrays[imgNumber].transform.position,Quaternion.identity) as GameObject;
		Particles.GetComponent<Renderer>().sortingOrder = 100;
		
		imgNumber++;
		
		// The check runs after the increment. The third landing (Arrays[4]) brings imgNumber to 5
		// and unlocks Arrays[2]; the fourth makes it 6 and does nothing more.
		if(imgNumber == 5)
		{
			Arrays[2].AddComponent<Enable_tk2dbutton>();
		}	
	}



	void Button1()
	{
		// Stopping the button's tweens first keeps a running MoveTo from fighting the added
		// Rotation1.
		iTween.Stop(Arrays[2]);
		
		Arrays[2].AddComponent<Rotation1>();

		GameObject Particles = Instantiate(Particles2,Arrays[2].transform.position,Quaternion.identity) as GameObject;
		Particles.GetComponent<Renderer>().sortingOrder = 100;
		
		Arrays[2].GetComponent<tk2dButton>().enabled =false;
		
		// The button is locked so the step cannot restart, and tool Arrays[6] slides in after one
		// second; T1_Coming then enables its drag.
		iTween.MoveTo(Arrays[6], iTween.Hash("Position", ArrayPosition[6].transform.position, "time", 2.0f, "delay", 1.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "T1_Coming", "oncompletetarget", gameObject));
		
	}

	void Button2()
	{
		iTween.Stop(Arrays[3]);
		Arrays[3].AddComponent<Rotation1>();

		GameObject Particles = Instantiate(Particles2,Arrays[3].transform.position,Quaternion.identity) as GameObject;
		Particles.GetComponent<Renderer>().sortingOrder = 100;
		
		Arrays[3].GetComponent<tk2dButton>().enabled =false;
		
		iTween.MoveTo(Arrays[7], iTween.Hash("Position", ArrayPosition[7].transform.position, "time", 2.0f, "delay", 1.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "T2_Coming", "oncompletetarget", gameObject));
		
	}


	void Button3()
	{
		iTween.Stop(Arrays[4]);
		Arrays[4].AddComponent<Rotation1>();

		GameObject Particles = Instantiate(Particles2,Arrays[4].transform.position,Quaternion.identity) as GameObject;
		Particles.GetComponent<Renderer>().sortingOrder = 100;
		
		Arrays[4].GetComponent<tk2dButton>().enabled =false;
		
		iTween.MoveTo(Arrays[8], iTween.Hash("Position", ArrayPosition[8].transform.position, "time", 2.0f, "delay", 1.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "T3_Coming", "oncompletetarget", gameObject));
		
	}


	void Button4()
	{
		iTween.Stop(Arrays[5]);
		Arrays[5].AddComponent<Rotation1>();

		GameObject Particles = Instantiate(Particles2,Arrays[5].transform.position,Quaternion.identity) as GameObject;
		Particles.GetComponent<Renderer>().sortingOrder = 100;
		
		Arrays[5].GetComponent<tk2dButton>().enabled =false;
		
		iTween.MoveTo(Arrays[9], iTween.Hash("Position", ArrayPosition[9].transform.position, "time", 2.0f, "delay", 1.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "T4_Coming", "oncompletetarget", gameObject));
		
	}


	void T1_Coming()
	{
		// Tools 1 and 3 use Shower_Drag, tool 2 Soup_Drag and tool 4 Cloth_Drag, so each prefab
		// needs the matching component.
		Arrays[6].GetComponent<Shower_Drag>().enabled = true;
	}

	void T2_Coming()
	{
		Arrays[7].GetComponent<Soup_Drag>().enabled = true;
	}

	void T3_Coming()
	{
		Arrays[8].GetComponent<Shower_Drag>().enabled = true;
	}

	void T4_Coming()
	{
		Arrays[9].GetComponent<Cloth_Drag>().enabled = true;
	}


	/// <summary>
	/// Unlocks the second button and hides the Arrow sprite by setting its alpha to 0; Tool2 and
	/// Tool3 do the same for the third and fourth buttons.
	/// </summary>
	public void Tool1()
	{
		Arrays[3].AddComponent<Enable_tk2dbutton>();
		
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,0.0f);
	}


	public void Tool2()
	{
		Arrays[4].AddComponent<Enable_tk2dbutton>();
		
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,0.0f);
	}

	public void Tool3()
	{
		Arrays[5].AddComponent<Enable_tk2dbutton>();
		
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,0.0f);
	}

	/// <summary>
	/// The last tool unlocks nothing and goes straight to Complete_Scene.
	/// </summary>
	public void Tool4()
	{
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		
		Complete_Scene();
	}



	void ImageEffects()
	{
		// GameObject.Find returns null when no active object has that name, and AddComponent then
		// throws.
		GameObject.Find("tire1").AddComponent<Rotation1>();
		GameObject.Find("tire2").AddComponent<Rotation1>();
		GameObject.Find("tire3").AddComponent<Rotation1>();
		GameObject.Find("tire4").AddComponent<Rotation1>();
	}

	void Complete_Scene () {
		
		// Brings Arrays[0] in from x = 10; Complete_Scene1 bursts particles at its marker.
		iTween.MoveTo(Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position, "time", 1.0f, "delay", 0.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Complete_Scene1", "oncompletetarget", gameObject));
		
	}
	
	void Complete_Scene1()
	{
		GameObject	Particles = Instantiate(Particles3,ArrayPosition[0].transform.position,Quaternion.identity) as GameObject;
		Particles.GetComponent<Renderer>().sortingOrder = 100;
	}


	void Button_Next () {
		
		GameObject Particles = Instantiate(Particles2,Arrays[0].transform.position,Quaternion.identity) as GameObject;
		Particles.GetComponent<Renderer>().sortingOrder = 100;
		
		Invoke("Next_Scene",2.0f);
	}

	void Next_Scene()
	{
		// Build index plus one, so the next scene must follow this one in the build settings.
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	void Button_Back () {
		
		GameObject Particles = Instantiate(Particles2,Arrays[1].transform.position,Quaternion.identity) as GameObject;
		Particles.GetComponent<Renderer>().sortingOrder = 100;
		
		Invoke("Back_Scene",2.0f);
	}
	
	void Back_Scene()
	{
		// Build index minus one, going back to the previous scene in build order.
		Application.LoadLevel(Application.loadedLevel - 1);
	}


}
