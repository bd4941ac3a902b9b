/*
 * Fades the sprites of check_component's children while they overlap this trigger, and once every
 * counted collider is cleared it hands the step to a scene script. Start takes the limit from the
 * number of Collider2D under check_component. Each stay lowers a child's alpha, and a cleared
 * child loses its collider and adds one to the count. When the count reaches the limit,
 * Process_Complete runs after call_to_fucntion_time seconds and picks the follow-up by
 * ScriptNumber.
 */
using UnityEngine;

public class Collision_Color_Down : MonoBehaviour {
	private int collisionCounter; // for collision couter we have to take local variable
	public int CollisionCounterLimit;
	public GameObject OtherGameObject;
	public GameObject Particles;
	public float Alpha_Value=0.02f;
	public float itween_delay;
	public float itween_time=2f;
	public GameObject check_component;
	public int ScriptNumber=1;
	public GameObject remove_drag;
	public float call_to_fucntion_time=3;

	// Use this for initialization
	void Start () {
		// Any value set in the Inspector is replaced here. GetComponentsInChildren also counts a
		// collider on check_component itself and by default skips inactive ones, so the limit
		// covers only colliders active at Start.
		CollisionCounterLimit=check_component.GetComponentsInChildren<Collider2D>().Length;
		collisionCounter=0;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerStay2D(Collider2D other){
		if(check_component && other.gameObject.transform.IsChildOf(check_component.transform)){
			// Each physics step of overlap takes Alpha_Value off the alpha and resets RGB to
			// white. From alpha 1 with 0.02, about 35 steps pass before the alpha is no longer
			// above 0.3. The child must carry a SpriteRenderer.
			if(other.gameObject.transform.GetComponent<SpriteRenderer>().color.a>0.3){
				Debug.Log("colordown");
				other.gameObject.transform.GetComponent<SpriteRenderer>().color= new Color(1,1,1,(other.gameObject.transform.GetComponent<SpriteRenderer>().color.a)-Alpha_Value);
			}else{
				other.gameObject.transform.GetComponent<SpriteRenderer>().color= new Color(1,1,1,0);
				if(Particles){ 
					GameObject NewParti= (GameObject) Instantiate(Particles,other.gameObject.transform.position,Quaternion.identity);
					NewParti.GetComponent<Renderer>().sortingOrder=100;
				}
				// Only the Collider2D is switched off and destroyed, so the cleared sprite stops
				// counting at once but stays in the scene.
				other.enabled=false;
				Destroy(other);
				collisionCounter++; //increase when point is yellow
				// Equality means the Invoke is scheduled once. A destroyed collider raises no more
				// stays, so each collider adds to the count only once.
				if(collisionCounter==CollisionCounterLimit){
					// HERE PROCESS is complete...
					Invoke("Process_Complete",call_to_fucntion_time);
					}
				}
			}
		Debug.Log(collisionCounter);
		}
	void Process_Complete(){
		// Cases 0 to 3 release and remove the drag script on remove_drag, remove this component,
		// switch on Up and Particles_Run, then call Third_Scene Tool1 to Tool4. Cases 1 and 2 also
		// strip remove_drag's collider and give check_component an Add_Collider_In_Component.
		// Cases 4 to 7 only release an existing Drag and call Five_Scene or Eight_Scirpt.
		switch(ScriptNumber){
		case 0:
			Debug.Log("why?");
			remove_drag.GetComponent<Shower_Drag>().OnMouseUp();
			Destroy(remove_drag.GetComponent<Shower_Drag>()); // Un able drag script.
			// Destroy takes effect at the end of the frame, so the rest of this case still runs.
			Destroy(this.gameObject.GetComponent<Collision_Color_Down>());
			remove_drag.GetComponent<Particles_Run>().enabled=true;
			remove_drag.GetComponent<Up>().enabled=true;
			OtherGameObject.GetComponent<Third_Scene>().Tool1();
			break;
		case 1:
			remove_drag.GetComponent<Soup_Drag>().OnMouseUp();
			Destroy(remove_drag.GetComponent<Soup_Drag>()); // Un able drag script.
			Destroy(remove_drag.GetComponent<Collider2D>());
			Destroy(this.gameObject.GetComponent<Collision_Color_Down>());
			check_component.AddComponent<Add_Collider_In_Component>();
			remove_drag.GetComponent<Up>().enabled=true;
			remove_drag.GetComponent<Particles_Run>().enabled=true;
			OtherGameObject.GetComponent<Third_Scene>().Tool2();
			break;
		case 2:
			remove_drag.GetComponent<Shower_Drag>().OnMouseUp();
			Destroy(remove_drag.GetComponent<Shower_Drag>());
			Destroy(remove_drag.GetComponent<Collider2D>());
			Destroy(this.gameObject.GetComponent<Collision_Color_Down>());
			check_component.AddComponent<Add_Collider_In_Component>();
			remove_drag.GetComponent<Up>().enabled=true;
			remove_drag.GetComponent<Particles_Run>().enabled=true;
			OtherGameObject.GetComponent<Third_Scene>().Tool3();
			break;
		case 3:
			remove_drag.GetComponent<Cloth_Drag>().OnMouseUp();
			Destroy(remove_drag.GetComponent<Cloth_Drag>());
			Destroy(this.gameObject.GetComponent<Collision_Color_Down>());
			remove_drag.GetComponent<Up>().enabled=true;
			remove_drag.GetComponent<Particles_Run>().enabled=true;
			OtherGameObject.GetComponent<Third_Scene>().Tool4();
			break;
		case 4:
			Debug.Log("why?");
			if(remove_drag.GetComponent<Drag>()){
			remove_drag.GetComponent<Drag>().Functionality_Off();
			Destroy(remove_drag.GetComponent<Drag>());
			}
			OtherGameObject.GetComponent<Five_Scene>().Tool2();
			break;
		case 5:
			if(remove_drag.GetComponent<Drag>()){
			remove_drag.GetComponent<Drag>().Functionality_Off();
			Destroy(remove_drag.GetComponent<Drag>());
			}
			OtherGameObject.GetComponent<Five_Scene>().Tool3();
			break;
		case 6:
			Debug.Log("why?");
			if(remove_drag.GetComponent<Drag>()){
			remove_drag.GetComponent<Drag>().Functionality_Off();
			Destroy(remove_drag.GetComponent<Drag>());
			}
			OtherGameObject.GetComponent<Five_Scene>().Tool4();
			break;
		case 7:
			Debug.Log("why?");
			if(remove_drag.GetComponent<Drag>()){
			remove_drag.GetComponent<Drag>().Functionality_Off();
			Destroy(remove_drag.GetComponent<Drag>());
			}
			OtherGameObject.GetComponent<Eight_Scirpt>().Tool2();
			break;
		default:
			Debug.Log("Script Number is out Of Range............");
			break;
		}
	}
	

}
