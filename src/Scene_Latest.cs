/*
 * Runs a drag-and-return scene. Awake clones a marker at each draggable object's start, and Start
 * moves the edge objects out to 10 units, pushes the first draggable to x = 10 and enables
 * dragging at starting_index. Common_function tweens the object at index_array back to its marker,
 * then calls the method named by Enable_Drag_function. Complete_Scene bounces the first object
 * home and spawns the third particle prefab there.
 */
using UnityEngine;

public class Scene_Latest : MonoBehaviour 
{
	public GameObject Particles1, Particles2, Particles3, Particles4;
	public GameObject[] Arrays,ImageArray,LeftRighUpDown;
	public int starting_index=2;
	private GameObject[] ArrayPosition;
	public GameObject tempObjectUse;

	int imgNumber = 2;

	void Awake ()
	{
		// Markers are placed in Awake so they record positions before Start moves the first
		// object.
		ArrayPosition = new GameObject[Arrays.Length];
		for (int i = 0; i < Arrays.Length; i++) 
		{
			ArrayPosition[i] = Instantiate(tempObjectUse,Arrays[i].transform.position,Quaternion.identity) as GameObject;
		}
		imgNumber = 2;
		Invoke("AdsShow",4);
	}
	void AdsShow(){

	}
	void Start () 
	{
		LeftRighUpDown[0].transform.position=new Vector3(-10,0,0);
		LeftRighUpDown[1].transform.position=new Vector3(10,0,0);
		LeftRighUpDown[2].transform.position=new Vector3(0,10,0);
		LeftRighUpDown[3].transform.position=new Vector3(0,-10,0);

		Arrays[0].transform.position=new Vector3(10,Arrays[0].transform.position.y,0);

		GameManager.Instance.Enable_Drag_Index=starting_index;
		Common_Drag_Enable();
	}
	void Common_Drag_Enable()
	{
		// Enable_Drag_Index must be a valid index into Arrays; the default of 2 needs at least
		// three elements.
		Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Drag_Latest>().enabled=true;
		Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Collider2D>().enabled=true;
	}
	
	public void Common_function()
	{
		iTween.MoveTo(Arrays[GameManager.Instance.index_array],iTween.Hash("Position",ArrayPosition[GameManager.Instance.index_array].transform.position,"time",1.5f,"delay",0f,"easetype",iTween.EaseType.easeInBack,"oncomplete",GameManager.Instance.Enable_Drag_function,"oncompletetarget",this.gameObject));
	}
	
	void Complete_Scene()
	{
		if(this.gameObject.GetComponent<AudioSource>())
		{
			this.gameObject.GetComponent<AudioSource>().Play();
		}
		iTween.MoveTo(Arrays[0],iTween.Hash("Position",ArrayPosition[0].transform.position,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","Complete_Scene1","oncompletetarget",this.gameObject));
	}
	void Complete_Scene1()
	{
		GameObject prefab3=Instantiate(Particles3,ArrayPosition[0].transform.position,Quaternion.identity)as GameObject;
		prefab3.GetComponent<Renderer>().sortingOrder=100;
	}
}
