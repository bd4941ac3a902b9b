/*
 * Runs one scene's tool sequence. On wake it clones tempObjectUse at each Arrays element's
 * starting spot to remember its home; Start then pushes objects off screen and slides Arrays[5]
 * in. The drag scripts call Tool1, Tool2 and Tool3 after placing their item. Tool1 and Tool2 spawn
 * particles and unlock the next draggable, Arrays[3] and then Arrays[4]. Tool3 slides Arrays[5]
 * out and then bounces Arrays[0] home with a particle burst. iTween callbacks and Invoke reach
 * methods by name, so those names must stay as they are.
 */
using UnityEngine;


using UnityEngine.UI;



public class Scene1 : MonoBehaviour

{



    public GameObject Particles1, Particles2, Particles3, Particles4;

    public GameObject[] Arrays;

    public GameObject[] ImageArray;



    public GameObject[] LeftRighUpDown;

    /// <summary>
    /// Home markers filled in Awake; index i holds Arrays[i]'s starting position.
    /// </summary>
    GameObject[] ArrayPosition;



    public GameObject tempObjectUse;





    int imgNumber = 2;



    void Awake()

    {





        // Done in Awake, before Start moves anything, so the markers keep the positions set in the
        // scene.
        ArrayPosition = new GameObject[Arrays.Length];

        for (int tmp = 0; tmp < Arrays.Length; tmp++)

        {

            ArrayPosition[tmp] = (GameObject)Instantiate(tempObjectUse, Arrays[tmp].transform.position, Quaternion.identity);





        }



        // Resets the shared drag counter on GameManager for this scene.
        GameManager.Instance.drag_couting = 0;

        imgNumber = 2;

        Invoke("AdsShow", 4f);

    }



    void AdsShow()

    {

    }



    /// <summary>
    /// Needs at least four LeftRighUpDown entries and six Arrays entries.
    /// </summary>
    void Start()

    {



        // push objects

        LeftRighUpDown[0].transform.position = new Vector3(-10f, 0, 0);

        LeftRighUpDown[1].transform.position = new Vector3(10f, 0, 0);

        LeftRighUpDown[2].transform.position = new Vector3(0f, 10f, 0);

        LeftRighUpDown[3].transform.position = new Vector3(0f, -10f, 0);







        // objects comming from right hand side







        Arrays[0].transform.position = new Vector3(10f, Arrays[0].transform.position.y, 0);

        // After a 1 s delay, Arrays[5] glides to its marker over 2 s, then T1_Coming is called on
        // this object by name.
        iTween.MoveTo(Arrays[5], iTween.Hash("Position", ArrayPosition[5].transform.position, "time", 2f,

                                             "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "T1_Coming", "oncompletetarget", gameObject));


    }







    void T1_Coming()

    {

    }



    /// <summary>
    /// Unlocks the item at Arrays[3] by enabling its IceCreamPack_Drag script and collider; both
    /// are needed for mouse drags.
    /// </summary>
    void T2_Coming()

    {



        Arrays[3].GetComponent<IceCreamPack_Drag>().enabled = true;

        Arrays[3].GetComponent<Collider2D>().enabled = true;



    }







    void T3_Coming()

    {



        Arrays[4].GetComponent<EggTray_Drag>().enabled = true;

        Arrays[4].GetComponent<Collider2D>().enabled = true;



    }





    void T4_Coming()

    {

        Arrays[9].GetComponent<Cloth_Drag>().enabled = true;

        Arrays[9].GetComponent<Collider2D>().enabled = true;



    }





    /// <summary>
    /// Called once the sugar pack is placed; spawns Particles1 there and unlocks Arrays[3].
    /// </summary>
    public void Tool1()

    {

        GameObject tmpParticles = (GameObject)Instantiate(Particles1, Arrays[2].transform.position,

                                                          Quaternion.identity);



        T2_Coming();

    }



    /// <summary>
    /// Called by IceCreamPack_Drag; unlocks the EggTray_Drag item at Arrays[4].
    /// </summary>
    public void Tool2()

    {

        GameObject tmpParticles = (GameObject)Instantiate(Particles1, Arrays[3].transform.position,

                                                          Quaternion.identity);



        T3_Coming();

    }



    public void Tool3()

    {

        GameObject tmpParticles = (GameObject)Instantiate(Particles1, Arrays[4].transform.position,

                                                          Quaternion.identity);



        // Tweens only x, to 10 units right of the Arrays[5] marker, then runs Complete_Scene.
        iTween.MoveTo(Arrays[5], iTween.Hash("x", ArrayPosition[5].transform.position.x + 10, "time", 2f,

                                             "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "Complete_Scene", "oncompletetarget", gameObject));

    }



    /// <summary>
    /// Needs an object named Arrow with a SpriteRenderer; it hides it and finishes the scene
    /// directly.
    /// </summary>
    public void Tool4()

    {

        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        Complete_Scene();

    }







    void ImageEffects()

    {

        GameObject.Find("tire1").AddComponent<Rotation1>();

        GameObject.Find("tire2").AddComponent<Rotation1>();

        GameObject.Find("tire3").AddComponent<Rotation1>();

        GameObject.Find("tire4").AddComponent<Rotation1>();





    }



    void Complete_Scene()

    {



        // Arrays[0], pushed to x = 10 in Start, bounces back to its marker in 1 s, then
        // Complete_Scene1 runs.
        iTween.MoveTo(Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position, "time", 1f,

                                             "delay", 0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Complete_Scene1", "oncompletetarget", gameObject));



    }



    void Complete_Scene1()

    {

        GameObject tempParticles = (GameObject)Instantiate(Particles3, ArrayPosition[0].transform.position, Quaternion.identity);

        // Order 100 draws the burst above sprites with lower orders in its sorting layer.
        tempParticles.GetComponent<Renderer>().sortingOrder = 100;



    }



    void Button_Next()

    {

        GameObject tempParticles = (GameObject)Instantiate(Particles2, Arrays[0].transform.position, Quaternion.identity);

        tempParticles.GetComponent<Renderer>().sortingOrder = 100;

        // Next_Scene runs 2 s later, after the particles have played, and loads the build index
        // after the current one.
        Invoke("Next_Scene", 2f);



    }



    void Next_Scene()

    {

        Application.LoadLevel(Application.loadedLevel + 1);

    }



    void Button_Back()

    {

        GameObject tempParticles = (GameObject)Instantiate(Particles2, Arrays[1].transform.position, Quaternion.identity);

        tempParticles.GetComponent<Renderer>().sortingOrder = 100;

        // Back_Scene runs 2 s later and loads the previous build index.
        Invoke("Back_Scene", 2f);

    }



    void Back_Scene()

    {



        Application.LoadLevel(Application.loadedLevel - 1);

    }

}
