using UnityEngine;

/// <summary>
/// Left disabled in the scene; a level enables it when the object is done, and Start then lifts
/// the object up and out of view.
/// </summary>
public class Up : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Ten units is the height of the view, so anything in view ends above it.
		iTween.MoveTo(gameObject,iTween.Hash("y",gameObject.transform.position.y+10f,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeInBack,"oncomplete","not","oncompletetarget",gameObject));
	}
}
