/*
 * Counts 2D trigger entries on this object. An entry from inside check_component's hierarchy snaps
 * this object to spade_fix_position, starts an iTween move on z, gives check_component an
 * Enable_Collider and removes the entering collider component. Each entry can also spawn Particles
 * at the entering object. When the count reaches CollisionCounterLimit, Process_Complete runs
 * three seconds later.
 */
using UnityEngine;

public class DustBin_Script : MonoBehaviour {

    public GameObject OtherGameObject;
	public GameObject Particles;
	public float Alpha_Value;
	public int CollisionCounterLimit;
	int collisionCounter;
	public GameObject check_component;
	public GameObject spade_fix_position;

	public int ScriptNumber=1;

	void Start () {
		collisionCounter = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		collisionCounter++;

		if (check_component) {
			if (other.gameObject.transform.IsChildOf (check_component.transform)) {
				gameObject.transform.position = spade_fix_position.transform.position;
				iTween.MoveTo(this.gameObject,iTween.Hash("z",32.03f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeInBack,"oncomplete","Process","oncompletetarget",this.gameObject));
				check_component.AddComponent<Enable_Collider> ();
				Destroy(other);
			}
		}

		if (Particles) {

			GameObject part = (GameObject)Instantiate (Particles, other.gameObject.transform.position, Quaternion.identity);
			part.GetComponent<Renderer> ().sortingOrder = 100;

		}

		// Exact equality makes this fire once: with a limit of 3, the third entry schedules it and
		// later entries pass by. A limit of 0 or less never fires.
		if (collisionCounter == CollisionCounterLimit) {
			Invoke("Process_Complete",3f);
		}
	}

	void Process_Complete()
	{
		// Only 0 does anything, removing Drag and handing on to Five_Scene's first step. Values 1
		// to 5 do nothing, and any other value just logs.
		switch (ScriptNumber) {

		case (0):
			{
			Destroy (gameObject.GetComponent<Drag> ());
			OtherGameObject.GetComponent<Five_Scene> ().Tool1 ();
				break;
			}

		case (1):
			{
				break;
			}
		case (2):
			{

				break;
			}
		case (3):
			{

				break;
			}
		case (4):
			{

				break;
			}
		case (5):
			{

				break;
			}	

		default:
			{
				Debug.Log ("Script Number is out Of Range............");
			break;
			}
		}
	}
}
