/*
 * Implements drag-to-clean. Pressing saves the grab offset and the home position, and dragging
 * makes the object follow the pointer. While the pointer is inside Rects[0]'s renderer bounds,
 * each drag frame raises the alpha of every Dust sprite. Once Dust[0] reaches color_Value, the
 * script removes itself and calls Five_Scene.Tool2. Releasing snaps the object back home, and the
 * three events let other code react to press, drag and release.
 */
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Paodeen_Script : MonoBehaviour {

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Because this field is static, all instances share it, and the most recent press sets the
	/// return point.
	/// </summary>
	public static Vector2 setPosOnUP;
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	public GameObject[] Rects;
	public GameObject[] Dust;
	public float color_Value;
	public float minus_value = 0.008f;
	public ParticleSystem blore_particles;

	void OnMouseDown()
	{
		// The offset keeps the grabbed point under the pointer, so the object's centre does not
		// jump to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		if(GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().Play();
		}
		if (blore_particles) {
			blore_particles.Play ();
		}
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position =  curPosition;
		if (Rects.Length != 0) {
			if (curPosition.x > Rects [0].GetComponent<Renderer> ().bounds.min.x) {
				if (curPosition.x < Rects [0].GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > Rects [0].GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < Rects [0].GetComponent<Renderer> ().bounds.max.y) {
							// Cleaning only progresses while GameManager's
							// depthMaskObjectNotInstansited flag is false.
							if (!GameManager.Instance.depthMaskObjectNotInstansited) {
								if (Dust [0].transform.GetComponent<SpriteRenderer>().color.a < color_Value) {
									Debug.Log ("yes");
									for (int i = 0; i < Dust.Length; i++) {
										// Despite its name, minus_value is added. Starting at
										// alpha 0 with 0.008 per frame and a color_Value of 1,
										// cleaning takes about 125 drag frames inside the rect.
										// RGB is also forced to white.
										Dust [i].transform.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, Dust [i].transform.GetComponent<SpriteRenderer> ().color.a + minus_value);
									}
								} else {
									if (GetComponent<AudioSource> ()) {
										GetComponent<AudioSource> ().Stop ();
									}
									if (blore_particles) {
										blore_particles.Stop ();
									}
									// Once the removal takes effect, no later drag or release
									// handling runs, so the object is not returned to setPosOnUP.
									Destroy (gameObject.GetComponent<Paodeen_Script> ());
									GameObject.Find ("5th_Scene").GetComponent<Five_Scene> ().Tool2 ();
								}
							}
						}
					}
				}
			}
		}
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		// The object goes back to the position saved on press, wherever it was dropped.
		gameObject.transform.position = setPosOnUP;
		if(GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().Stop();
		}
		if (blore_particles) {
			blore_particles.Stop ();
		} 

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
}
