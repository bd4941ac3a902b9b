using UnityEngine;

/// <summary>
/// This turns on an existing tk2dButton and adds PlayButtonTween only if one is absent, so a second
/// run never adds a duplicate.
/// </summary>
public class Enable_tk2dbutton : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (gameObject.GetComponent<tk2dButton>())
        {
            gameObject.GetComponent<tk2dButton>().enabled = true;
        }
        if (!gameObject.GetComponent<PlayButtonTween>())
        {
            gameObject.AddComponent<PlayButtonTween>();
        }
        
	}

    // Update is called once per frame
    void Update()
    {
     
    }
}
