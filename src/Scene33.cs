/*
 * Sets up a scene of draggable items. Awake records each item's start position as a spawned
 * marker; Start parks the four direction objects and the first item off screen and enables
 * dragging on the item GameManager selects. Common_function tweens the current item home, then
 * hands control back through a callback named by GameManager. Function1 or Function2 start the
 * needle counters and a result image; ten seconds later the first item bounces home with a sound
 * and particles.
 */
using UnityEngine;

public class Scene33 : MonoBehaviour
{
    public GameObject Particles1;
    public GameObject Particles2;
    public GameObject Particles3;
    public GameObject Particles4;
    public GameObject[] Arrays;
    public GameObject[] ImageArray;
    public GameObject[] LeftRighUpDown;
    GameObject[] ArrayPosition;
    public GameObject tempObjectUse;
    public int starting_index = 2;
    int imgNumber = 2;


    // Use this for initialization
    void Awake()
    {
        // Runs in Awake, before Start moves Arrays[0], so marker 0 keeps its original spot as the
        // home position.
        ArrayPosition = new GameObject[Arrays.Length];
        for (int i = 0; i < Arrays.Length; i++)
        {
            ArrayPosition[i] = (GameObject)Instantiate(tempObjectUse, Arrays[i].transform.position, Quaternion.identity);
        }
        imgNumber = 2;
        Invoke("AdsShow", 4f);
    }

    void AdsShow()
    {
    }

    void Start()
    {


        // Moves the four direction objects 10 units left, right, up and down from the origin; the
        // array needs at least four entries.
        LeftRighUpDown[0].transform.position = new Vector3(-10, 0, 0);
        LeftRighUpDown[1].transform.position = new Vector3(10, 0, 0);
        LeftRighUpDown[2].transform.position = new Vector3(0, 10, 0);
        LeftRighUpDown[3].transform.position = new Vector3(0, -10, 0);
        // Pushes the first item to x = 10, keeping its y, until Complete_Scene brings it back.
        Arrays[0].transform.position = new Vector3(10, Arrays[0].transform.position.y, 0);
        // Published to GameManager because Common_Drag_Enable reads the index from there.
        GameManager.Instance.Enable_Drag_Index = starting_index;
        Common_Drag_Enable();

    }
    void Common_Drag_Enable()
    {
        (Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Drag_Latest>()).enabled = true;
        (Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Collider2D>()).enabled = true;
    }

    public void Common_function()
    {
        // Tweens the item at index_array back to its marker over 1.5 s; when done, iTween calls
        // the method named by Enable_Drag_function on this object.
        iTween.MoveTo(Arrays[GameManager.Instance.index_array],
                                     iTween.Hash("Position", ArrayPosition[GameManager.Instance.index_array].transform.position,
                                                               "time", 1.5f, "delay", 0f, "easetype", iTween.EaseType.easeInBack,
                                                                                           "oncomplete", GameManager.Instance.Enable_Drag_function, "oncompletetarget", this.gameObject));
    }

    public void Function1()
    {
        (GameObject.Find("needle1").GetComponent<Counting_Script>()).enabled = true;
        (GameObject.Find("needle2").GetComponent<Counting_Script>()).enabled = true;
        (GameObject.Find("Bowl").GetComponent<Result_img>()).enabled = true;

        // Both functions wait 10 s before Complete_Scene; they differ only in which object's
        // Result_img is enabled.
        Invoke("Complete_Scene", 10f);
    }

    public void Function2()
    {
        (GameObject.Find("needle1").GetComponent<Counting_Script>()).enabled = true;
        (GameObject.Find("needle2").GetComponent<Counting_Script>()).enabled = true;
        (GameObject.Find("cheez").GetComponent<Result_img>()).enabled = true;

        Invoke("Complete_Scene", 10f);
    }




    void Complete_Scene()
    {
        if ((GetComponent<AudioSource>()))
        {

            this.gameObject.GetComponent<AudioSource>().Play();

        }
        // Bounces the first item back to its recorded home over 1 s, then calls Complete_Scene1.
        iTween.MoveTo(Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position,
            "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,
            "oncomplete", "Complete_Scene1", "oncompletetarget", gameObject));
    }

    void Complete_Scene1()
    {
        GameObject myParticles;
        myParticles = (GameObject)Instantiate(Particles3, ArrayPosition[0].transform.position, Quaternion.identity);
        // Sorting order 100 draws the particles above the other sprites.
        myParticles.GetComponent<Renderer>().sortingOrder = 100;
    }

}
