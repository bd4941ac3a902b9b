/*
 * Decides what happens when this object's 2D trigger enters a tagged target, and destroys this
 * object on any tagged hit. A germs_tag hit plays a sound, spawns optional particles and destroys
 * the germ. A germ-home hit plays a sound, shakes the home, lowers that home's counter in
 * GameManager, destroys the home once its counter falls below zero and shows the new value on a
 * score text. Once all three counters are 0 or less, the Back and Next buttons slide in. Sounds,
 * scores and buttons are looked up by name on every hit.
 */
using UnityEngine;


public class Fire_Collision : MonoBehaviour {
	public GameObject Particles1;
	// Use this for initialization
	void Start () {
	
		Invoke ("ShowAdsAgain", 3f);
	}

	void ShowAdsAgain () {

	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D (Collider2D other){  
		Debug.Log ("yes collision");
		if (other.gameObject.tag == "germs_tag") {
			GameObject.Find ("hello_sound").GetComponent<AudioSource> ().Play ();
			if(Particles1){
				GameObject temp = Instantiate (Particles1, other.gameObject.transform.position, Quaternion.identity) as GameObject;}
			Destroy(other.gameObject);
			Destroy(gameObject);
		}

		if (other.gameObject.tag == "germs_home1") {
			GameObject.Find ("germs_home_sound").GetComponent<AudioSource> ().Play ();
			iTween.ShakePosition(other.gameObject,iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.2f));
			Destroy(gameObject);
			GameManager.Instance.germs_home_value--;
			// The home is destroyed only after its count drops below zero, so a home starting at
			// 20 survives 20 hits and goes on the 21st.
			if(GameManager.Instance.germs_home_value<0){
				Destroy(other.gameObject);
			}
			GameObject.Find("germs_home_score").GetComponent<tk2dTextMesh>().text = GameManager.Instance.germs_home_value.ToString();
		}

		if (other.gameObject.tag == "germs_home2") {
			GameObject.Find ("germs_home_sound").GetComponent<AudioSource> ().Play ();
			iTween.ShakePosition(other.gameObject,iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.2f));
			Destroy(gameObject);
			// Tags and counters are offset by one: germs_home2 lowers germs_home1_value and
			// germs_home3 lowers germs_home2_value.
			GameManager.Instance.germs_home1_value--;
			if(GameManager.Instance.germs_home1_value<0){
				Destroy(other.gameObject);
			}
			GameObject.Find("germs_home1_score").GetComponent<tk2dTextMesh>().text = GameManager.Instance.germs_home1_value.ToString();
		}
		if (other.gameObject.tag == "germs_home3") {
			GameObject.Find ("germs_home_sound").GetComponent<AudioSource> ().Play ();
			iTween.ShakePosition(other.gameObject,iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.2f));
			Destroy(gameObject);
			GameManager.Instance.germs_home2_value--;
			if(GameManager.Instance.germs_home2_value<0){
				Destroy(other.gameObject);
			}
			GameObject.Find("germs_home2_score").GetComponent<tk2dTextMesh>().text = GameManager.Instance.germs_home2_value.ToString();
		}
		// This check runs on every trigger entry, tagged or not, so hits after all counters reach
		// 0 start the button tweens again.
		if (GameManager.Instance.germs_home2_value <= 0 && GameManager.Instance.germs_home1_value <= 0 && GameManager.Instance.germs_home_value <= 0) {
			// Each button moves onto the current position of a marker object found by name.
			iTween.MoveTo (GameObject.Find ("button_Back"), iTween.Hash ("position", GameObject.Find ("button_Back1").transform.position, 
				"time",1f, "delay",0f, "easetype",iTween.EaseType.easeOutBounce, "oncomplete","not", "oncompletetarget",gameObject));
			iTween.MoveTo (GameObject.Find ("button_Next"), iTween.Hash ("position", GameObject.Find ("button_Next1").transform.position, 
				"time",1f, "delay",0f, "easetype",iTween.EaseType.easeOutBounce, "oncomplete","not", "oncompletetarget",gameObject));				
		}
	}
}
