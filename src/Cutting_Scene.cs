/*
 * Runs a scene where tools act in turn. Awake places a marker at each Arrays item's starting
 * position, since items are moved away later and tweened back to these markers. Start moves the
 * side objects and Arrays[0] off to ±10 and enables dragging on the item chosen by starting_index.
 * The tool steps then chain through iTween callbacks and Invoke, using indices and method names
 * kept in GameManager, and Complete_Scene brings Arrays[0] back with sound, an ad call and
 * particles.
 */
using UnityEngine;

public class Cutting_Scene : MonoBehaviour {

	public GameObject Particles1;
	public GameObject Particles2;
	public GameObject Particles3;
	public GameObject Particles4;

	public GameObject[] Arrays;
	public GameObject[] ImageArray;

	public GameObject[] LeftRighUpDown;
    public int starting_index = 2;
	
	GameObject[] ArrayPosition;
	public GameObject tempObjectUse;
	
	int imgNumber = 2;

	void Awake()
	{
		// ArrayPosition[i] holds a copy of tempObjectUse at Arrays[i]'s spot, saving each home
		// position before Start moves anything.
		ArrayPosition = new GameObject[Arrays.Length];
		for(int i=0;i<Arrays.Length;i++)
		{
			ArrayPosition[i] = Instantiate(tempObjectUse,Arrays[i].transform.position,Quaternion.identity) as GameObject;
		}

		imgNumber = 2;
		Invoke("AdsShow",4.0f);
	}
	
	void AdsShow () {
    }
	
	// Use this for initialization
	void Start () {
		
		// Assumes at least four entries in LeftRighUpDown, moved 10 units left, right, up and
		// down.
		LeftRighUpDown[0].transform.position = new Vector3(-10.0f,0.0f,0.0f);
		LeftRighUpDown[1].transform.position = new Vector3(10.0f,0.0f,0.0f);
		LeftRighUpDown[2].transform.position = new Vector3(0.0f,10.0f,0.0f);
		LeftRighUpDown[3].transform.position = new Vector3(0.0f,-10.0f,0.0f);
		
		// Only x changes, so Arrays[0] keeps its height while off to the right until
		// Complete_Scene brings it back.
		Arrays[0].transform.position = new Vector3(10.0f,Arrays[0].transform.position.y,0.0f);

        // The starting index goes to GameManager, which Common_Drag_Enable reads to choose the
        // item whose Drag_Latest and collider are turned on.
        GameManager.Instance.Enable_Drag_Index = starting_index;

        Common_Drag_Enable();
	}
    

    void Common_Drag_Enable()
    {
        Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Drag_Latest>().enabled = true;
        Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Collider2D>().enabled = true;
        
    }
    


    // Script Function Here

    public void Common_function() {

		// Returns the current GameManager item to its marker; the completion method is the string
		// stored in GameManager.oil_rotate_function2, so that method must exist on this object.
		iTween.MoveTo(Arrays[GameManager.Instance.index_array], iTween.Hash("Position", ArrayPosition[GameManager.Instance.index_array].transform.position, "time", 1.5f, "delay", 0.0f,"easetype", iTween.EaseType.easeInBack, "oncomplete", GameManager.Instance.oil_rotate_function2, "oncompletetarget", gameObject));

	}

	
	public void Function1() {
		
		// Sends Arrays[9] to the marker of Arrays[10], so Arrays needs at least 11 entries;
		// Function2 then brings it back.
		iTween.MoveTo(Arrays[9], iTween.Hash("Position", ArrayPosition[10].transform.position, "time", 1.0f, "delay", 0.0f,"easetype", iTween.EaseType.easeOutBounce,  "looptype", iTween.LoopType.none, "oncomplete", "Function2", "oncompletetarget", gameObject));
		
	}
	
	public void Function2()
	{
		// Needs an active object named cutting_sound that has an AudioSource.
		GameObject.Find("cutting_sound").GetComponent<AudioSource>().Play();

		// sprite_change_index in GameManager picks which item changes its sprite.
		Arrays[GameManager.Instance.sprite_change_index].GetComponent<Sprite_Change_Best>().enabled = true;

		iTween.MoveTo(Arrays[9], iTween.Hash("Position", ArrayPosition[9].transform.position, "time", 1.0f, "delay", 0.0f,"easetype", iTween.EaseType.easeOutBounce,  "looptype", iTween.LoopType.none, "oncomplete", "not", "oncompletetarget", gameObject));
		
		Invoke("Function3",2.0f);
	}

	void Function3()
	{
		// Two seconds after the cut, the item gets its SetActive_0 step and the first child of the
		// current item changes sprite and scales.
		Arrays[GameManager.Instance.sprite_change_index].GetComponent<SetActive_0>().enabled = true;

		Arrays[GameManager.Instance.index_array].transform.GetChild(0).GetComponent<Sprite_Change_Best>().enabled = true;
		Arrays[GameManager.Instance.index_array].transform.GetChild(0).GetComponent<Scale_1>().enabled = true;
		
		// The next step is named by GameManager.oil_rotate_function3 and runs two seconds later.
		Invoke(GameManager.Instance.oil_rotate_function3, 2.0f);
	}
	
	void Function4()
	{


	}












	void Complete_Scene () {

        if (gameObject.GetComponent<AudioSource>()) {
            gameObject.GetComponent<AudioSource>().Play();
        }

        // Arrays[0] slides in from x = 10 to its saved home position.
        iTween.MoveTo(Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position, "time", 1.0f, "delay", 0.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Complete_Scene1", "oncompletetarget", gameObject));
		
	}
	
	void Complete_Scene1()
	{
		DorbeVan.ShowUnityAd ();
		GameObject Particles = Instantiate(Particles3,ArrayPosition[0].transform.position,Quaternion.identity) as GameObject;
		// A sorting order of 100 draws the particles above sprites with lower orders.
		Particles.GetComponent<Renderer>().sortingOrder = 100;
	}

}
