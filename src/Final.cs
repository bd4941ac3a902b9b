/*
 * Reveals scene pieces, spawns particle effects and switches scenes. Start calls
 * DorbeVan.ShowChartboost. Each of B1 to B5 keeps its own counter and reveals one object on its
 * first call and another on its second. Balloon spawns an effect at this object, and Next_Scene
 * swaps Scene_6 for Scene_7 and then calls DorbeVan.ShowUnityAd.
 */
using UnityEngine;

public class Final : MonoBehaviour {
	/// <summary>
	/// One call counter per B method, each starting at 0.
	/// </summary>
	int Cap_Counter, Cap_Counter2, Cap_Counter3, Cap_Counter4, Cap_Counter5;
	public GameObject Particles1, Particles2, Particles3, Particles4, Scene_6, Scene_7; 
	void Start () {
		DorbeVan.ShowChartboost ();
		Invoke ("AdsShow", 4f);
	}
	void AdsShow(){
	}

	void Update () {
	
	}

	void B1(){
		// On the first call the counter goes from 0 to 1 and z1 is scaled to full size; on the
		// second it reaches 2 and z6 is revealed; a third call reveals nothing new, though the
		// particles still spawn.
		Cap_Counter++;
		if (Cap_Counter == 1) {
			GameObject.Find ("z1").transform.localScale = new Vector3 (1f, 1f, 1f);
		} else if (Cap_Counter == 2) {
			GameObject.Find ("z6").transform.localScale = new Vector3 (1f, 1f, 1f);
		}
		GameObject Particle = Instantiate (Particles1, Particles2.transform.position, Quaternion.identity);
	}

	void B2(){
		Cap_Counter2++;
		if (Cap_Counter2 == 1) {
			GameObject.Find ("z2").transform.localScale = new Vector3 (1f, 1f, 1f);
		} else if (Cap_Counter2 == 2) {
			GameObject.Find ("z7").transform.localScale = new Vector3 (1f, 1f, 1f);
		}
		GameObject Particle = Instantiate (Particles1, Particles2.transform.position, Quaternion.identity);
	}

	void B3(){
		Cap_Counter3++;
		if (Cap_Counter3 == 1) {
			GameObject.Find ("z3").transform.localScale = new Vector3 (1f, 1f, 1f);
		} else if (Cap_Counter3 == 2) {
			GameObject.Find ("z8").transform.localScale = new Vector3 (1f, 1f, 1f);
		}
		GameObject Particle = Instantiate (Particles1, Particles2.transform.position, Quaternion.identity);
	}

	void B4(){
		Cap_Counter4++;
		if (Cap_Counter4 == 1) {
			GameObject.Find ("z4").transform.localScale = new Vector3 (1f, 1f, 1f);
		} else if (Cap_Counter4 == 2) {
			// z9 and z10 are revealed at 0.8 on x and y rather than 1.
			GameObject.Find ("z9").transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
		}
		GameObject Particle = Instantiate (Particles1, Particles2.transform.position, Quaternion.identity);
	}

	void B5(){
		Cap_Counter5++;
		if (Cap_Counter5 == 1) {
			GameObject.Find ("z5").transform.localScale = new Vector3 (1f, 1f, 1f);
		} else if (Cap_Counter5 == 2) {
			GameObject.Find ("z10").transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
		}
		GameObject Particle = Instantiate (Particles1, Particles2.transform.position, Quaternion.identity);
	}


	void Balloon(){
		GameObject Particle = Instantiate (Particles3, gameObject.transform.position, Quaternion.identity);
	}
		

	void Next_Scene(){
		Scene_6.SetActive (false);
		Scene_7.SetActive (true);

		DorbeVan.ShowUnityAd ();
	}
}
