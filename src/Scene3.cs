/*
 * Runs the scene's steps. Awake records each Arrays object's start point as a spawned marker, and
 * Start moves objects into place and enables dragging on one of them. Function1 and Function2 are
 * public steps, and Function2 chains through timed Invokes to Function3, then Complete_Scene, then
 * Complete_Scene1. Movements back to the recorded points are done with iTween.
 */
using UnityEngine;

public class Scene3 : MonoBehaviour
{
    public GameObject[] Arrays;
    public GameObject[] ImageArray;
    public GameObject[] LeftRighUpDown;
    /// <summary>
    /// Markers parallel to Arrays: ArrayPosition[i] holds the start position of Arrays[i].
    /// </summary>
    private GameObject[] ArrayPosition;
    public GameObject tempObjectUse;
    public GameObject Particles1, Particles2, Particles3, Particles4;
    public int starting_index = 2;

    private int imgNumber = 2;
    void Awake()
    {
        ArrayPosition = new GameObject[Arrays.Length];
        for (int i = 0; i < Arrays.Length; i++)
        {
            ArrayPosition[i] = Instantiate(tempObjectUse, Arrays[i].transform.position, Quaternion.identity) as GameObject;
        }


        imgNumber = 2;

        // AdsShow runs four seconds after Awake, and its body is empty.
        Invoke("AdsShow", 4);
    }
    void AdsShow()
    {
    }
    void Start()
    {
        LeftRighUpDown[0].transform.position = new Vector3(-10, 0, 0);
        LeftRighUpDown[1].transform.position = new Vector3(10, 0, 0);
        LeftRighUpDown[2].transform.position = new Vector3(0, 10, 0);
        LeftRighUpDown[3].transform.position = new Vector3(0, -10, 0);

        // Only x changes to 10, keeping y; Complete_Scene later moves it back to its recorded
        // start.
        Arrays[0].transform.position = new Vector3(10, Arrays[0].transform.position.y, 0);
        // Must be set before Common_Drag_Enable reads it. With the default starting_index of 2,
        // Arrays needs at least three elements.
        GameManager.Instance.Enable_Drag_Index = starting_index;
        Common_Drag_Enable();
    }

    void Common_Drag_Enable()
    {

        // Both Drag_Latest and Collider2D must be present on the chosen element, or these lines
        // throw.
        Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Drag_Latest>().enabled = true;
        Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Collider2D>().enabled = true;
    }
    public void Common_function()
    {
        // Moves Arrays[index_array] back to its marker over 1.5 s, then calls the method named by
        // oil_rotate_function2 on this object.
        iTween.MoveTo(Arrays[GameManager.Instance.index_array], iTween.Hash(
            "Position", ArrayPosition[GameManager.Instance.index_array].transform.position,
            "time", 1.5f,
            "delay", 0f,
             "easetype", iTween.EaseType.easeInBack,
            "oncomplete", GameManager.Instance.oil_rotate_function2,
            "oncompletetarget", gameObject));
    }

    public void Function1()
    {
        GameObject.Find("first_process").GetComponent<Up>().enabled = true;
        GameObject.Find("second_process").GetComponent<Up>().enabled = true;
        // Runs with whatever Enable_Drag_Index holds two seconds from now, not its current value.
        Invoke("Common_Drag_Enable", 2f);

    }

    public void Function2()
    {
        // GameObject.Find only finds active objects by name; a missing one makes these lines
        // throw.
        GameObject.Find("needle1").GetComponent<Counting_Script>().enabled = true;
        GameObject.Find("needle2").GetComponent<Counting_Script>().enabled = true;
        GameObject.Find("Bowl").GetComponent<Result_img>().enabled = true;
        // Function3 runs 12 s after this, and Complete_Scene 12 s after that.
        Invoke("Function3", 12f);
    }
    public void Function3()
    {
        GameObject.Find("needle1").GetComponent<Counting_Script>().enabled = true;
        GameObject.Find("needle2").GetComponent<Counting_Script>().enabled = true;
        GameObject.Find("final_color_bowl").GetComponent<Result_img>().enabled = true;
        GameObject.Find("final_color_bowl").GetComponent<AudioSource>().enabled = true;
        Invoke("Complete_Scene", 12f);
    }

    void Complete_Scene()
    {
        if (gameObject.GetComponent<AudioSource>())
        {
            gameObject.GetComponent<AudioSource>().Play();
        }
        iTween.MoveTo(Arrays[0], iTween.Hash(
                     "Position", ArrayPosition[0].transform.position,
                     "time", 1f,
                     "delay", 0f,
                      "easetype", iTween.EaseType.easeOutBounce,
                     "oncomplete", "Complete_Scene1",
                     "oncompletetarget", gameObject));
    }
    void Complete_Scene1()
    {
        DorbeVan.ShowUnityAd();
        GameObject parti = Instantiate(Particles3, ArrayPosition[0].transform.position, Quaternion.identity) as GameObject;
        // Sorting order 100 draws the particles above sprites with a lower order.
        parti.GetComponent<Renderer>().sortingOrder = 100;
    }
}
