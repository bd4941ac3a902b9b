/*
 * Keeps one instance alive across scene loads; any later copy destroys its own object, so the
 * first one survives.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {


	private static BgSoundController instance = null;

	public static BgSoundController Instance{

		get { return instance; }

	}

	void Awake(){
	
		if ((instance != null) && (instance != this)) {

			Destroy(this.gameObject);
		}
		else{

		instance = this;
		DontDestroyOnLoad(this.gameObject);

		}

	}

}
