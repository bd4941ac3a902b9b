/*
 * Steps a sprite through numbered images from Resources each time its tk2dButton is pressed down.
 * It also swaps every child's sprite from a second folder and spawns optional particles. Awake
 * routes the button's ActionDown to Sprite_Change. When parent is set, Awake narrows the range to
 * this object's 1-based position among its siblings.
 */
using UnityEngine;

public class Sprite_Change_Best : MonoBehaviour {
	public GameObject parent;
	public GameObject sprite_change;
	public string folder_name;
	public GameObject Particles1;
	public string floder_name1 = "";
	public int   limit_sprite = 6;
	public int   start_sprite_value = 1;
	private int sprite_name = 1;
	public int call_start1_not2 = 2;

	void Awake () {
		if (sprite_change == null) {
			sprite_change = this.gameObject;
			if (sprite_change.GetComponent<tk2dButton>()){	
				sprite_change.GetComponent<tk2dButton>().targetObject = sprite_change;
				sprite_change.GetComponent<tk2dButton>().ActionDown = "Sprite_Change";
			}
		}
		else{
			if(this.gameObject.GetComponent<tk2dButton>()){
				this.gameObject.GetComponent<tk2dButton>().targetObject = this.gameObject;
				this.gameObject.GetComponent<tk2dButton>().ActionDown = "Sprite_Change";}
		}
		if (parent){
			for(int i=1; i<parent.transform.childCount+1; i++){
				// As the third child, for example, start becomes 3 and limit 4, so every press
				// reloads image 3.
				if(parent.transform.GetChild(i-1).gameObject==this.gameObject){start_sprite_value = i; limit_sprite = i+1;}}
		}
		sprite_name = start_sprite_value;
	}
	void Start () {
		if (call_start1_not2 == 1) { Sprite_Change (); }	
		else{Debug.Log ("not call on start");}
	}
	void Update () {
	}

	void Sprite_Change () {
		if (sprite_change.GetComponent<SpriteRenderer>()){sprite_change.GetComponent<SpriteRenderer>().enabled = true;}
		sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + sprite_name);
		Debug.Log ("ddd" + sprite_name);
		for(int i=0; i<sprite_change.transform.childCount; i++) {
			sprite_change.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite =  Resources.Load<Sprite>(floder_name1 + "/" + sprite_name); }
		if(Particles1){
			GameObject temp = Instantiate (Particles1, sprite_change.transform.position, Quaternion.identity) as GameObject;}
		sprite_name++;
		// Wraps back to the start once the counter reaches limit_sprite, so the defaults of 1 and
		// 6 cycle through images 1 to 5.
		if (sprite_name >= limit_sprite) {
			sprite_name = start_sprite_value;}
	}
}
