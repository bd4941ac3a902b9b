/*
 * On start, turns the Collider2D components found on this object and its children on when
 * enable_disable is 1, or off for any other value. It then removes this component one second
 * later.
 */
using UnityEngine;

public class Enable_Collider : MonoBehaviour {

	public Collider2D[] Arrays;
	public int enable_disable=1; 

    void Start()
    {
         if (GetComponentInChildren<Collider2D>()) {
			Arrays = gameObject.GetComponentsInChildren<Collider2D> ();
			if (enable_disable == 1) {
				for (int i = 0; i < Arrays.Length; i++) {
					Arrays [i].enabled = true;
				}
			} 
			else {
				for (int i = 0; i < Arrays.Length; i++) {
					Arrays [i].enabled = false;
				}
			}
		}
         Invoke("Destory_Script", 1f);
        }
	void Destory_Script()
    {
        Destroy(gameObject.GetComponent<Enable_Collider>());
    }
}
