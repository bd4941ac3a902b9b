/*
 * Enables or disables every Collider2D on this object and its children once at start, then removes
 * itself one second later.
 */
using UnityEngine;

public class Disable_Collider : MonoBehaviour {

    public Collider2D[] Arrays;
    public int enable_disable;
	// Use this for initialization
	void Start () {

        if (this.gameObject.GetComponentInChildren<Collider2D>() != null) {
            Arrays = this.gameObject.GetComponentsInChildren<Collider2D>();

            // Only the value 1 enables; any other value, including 0, disables.
            if (enable_disable == 1)
            {
                for (int i = 0; i < Arrays.Length; i++)
                {
                    Arrays[i].enabled = true;
                }
            }
            else {
                for (int i = 0; i < Arrays.Length; i++)
                {
                    Arrays[i].enabled = false;
                }
            }
        }

        Invoke("Destory_Script",1);
	}
    void Destory_Script()
    {
        Destroy(this.gameObject.GetComponent<Disable_Collider>());
    }
}
