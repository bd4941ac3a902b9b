/*
 * Runs a timed scene in which numbered plates arrive one at a time, become draggable, are shrunk
 * and processed by swapping the owen and owen1 objects with sound and fades, then grow back and
 * are carried off before the next plate arrives. Each step is chained through iTween completion
 * callbacks and Invoke delays, and iTween delivers each callback name as a message to this
 * GameObject. Start brings plat1 in, then A leads to A1, A22 and A2, A2's exit tween ends in
 * NextN, and NextN swaps in the next plate and enables its dragging. Objects are looked up by name
 * on every call, so each named object must exist or the lookup yields null and the call throws.
 * palte_number is the shared state that picks which numbered plat, h and layer objects A, A1 and
 * A2 act on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Owen : MonoBehaviour
{
  

    /// <summary>
    /// next_button is moved onto next_button_position's world position once the last plate has
    /// left.
    /// </summary>
    public GameObject next_button, next_button_position;

    /// <summary>
    /// Optional prefab; A2 spawns a copy only when this is assigned.
    /// </summary>
    public GameObject Particles;

    /// <summary>
    /// One-based index of the plate being processed; it builds the names "plat"+n, "h"+n, "layer"+n
    /// and the callback "Next"+n.
    /// </summary>
    public int palte_number = 1;


    /// <summary>
    /// Final step, reached through Next5 or as D's exit callback: it plays this object's own sound
    /// if one is attached, then bounces next_button into place over 2 s after a 1 s delay.
    /// </summary>
    void Complete_Process()
    {
        // The component test is false when no AudioSource is attached, so the sound is optional.
        if (gameObject.GetComponent<AudioSource>())
        {
            gameObject.GetComponent<AudioSource>().Play();
        }

      


        iTween.MoveTo(next_button, iTween.Hash("position",next_button_position.transform.position, "time", 2.0F, "delay", 1.0F,
          "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "not", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));


    }

    // Use this for initialization
    void Start()
    {
        // Overrides any inspector value so the first cycle always targets plat1, h1 and layer1.
        palte_number = 1;

        // plat1 slides to the "plat" marker between 2 s and 4 s; enable_drag1 runs only when the
        // move ends, so dragging is switched on at arrival.
        iTween.MoveTo(GameObject.Find("plat1"), iTween.Hash("position", GameObject.Find("plat").transform.position, "time", 2.0F, "delay", 2.0F,
           "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "enable_drag1", "oncompletetarget", this.gameObject));

        Invoke("AdsShow",4);
    }

    void AdsShow()
    {
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Starts processing the current plate. Timeline from the call: shrink 1–2.5 s, A1 at 3 s,
    /// fades 7.5–10.5 s, A22 at 12 s, A2 at 13 s, regrow 14–17 s, exit 17–19 s, then NextN.
    /// </summary>
    public void A()
    {

        // Assigning a Vector2 to localScale sets z to 0 through the implicit Vector3 conversion.
        GameObject.Find("owen").transform.localScale = Vector2.one;

        // Shrinks the current plate to 0.43 of its size; it ends at 2.5 s, before the 3 s Invoke
        // of A1.
        iTween.ScaleTo(GameObject.Find("plat" + palte_number), iTween.Hash("y", 0.43f, "x", 0.43f, "time", 1.5F, "delay", 1.0F,
           "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));

        Invoke("A1",3);

    }

    public void A1()
    {
        Debug.Log("test");
        // Visibility is toggled through scale: owen1 is shown at full size and owen is collapsed
        // to zero.
        GameObject.Find("owen1").transform.localScale = Vector2.one;
        GameObject.Find("owen").transform.localScale = Vector2.zero;

        // Both needles' Counting_Script components are enabled together here and are not disabled
        // again in this class.
        GameObject.Find("needle1").GetComponent<Counting_Script>().enabled = true;
        GameObject.Find("needle2").GetComponent<Counting_Script>().enabled = true;

        // owen's AudioSource plays even though its object has just been scaled to zero.
        GameObject.Find("owen").GetComponent<AudioSource>().Play();

        //h1
        iTween.ColorTo(GameObject.Find("h" + palte_number), iTween.Hash("a", 1f, "time", 3F, "delay", 4.5F,
          "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));

        //layer1
        iTween.ColorTo(GameObject.Find("layer" + palte_number), iTween.Hash("a", 0f, "time", 3F, "delay", 4.5F,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));

        // The fades run from 4.5 s to 7.5 s after this call, so A22 at 9 s follows them by 1.5 s.
        Invoke("A22", 9);
    }

    /// <summary>
    /// Hands the sound over from owen to owen1, then finishes the cycle 1 s later.
    /// </summary>
    void A22()
    {
        GameObject.Find("owen").GetComponent<AudioSource>().Stop();
        GameObject.Find("owen1").GetComponent<AudioSource>().Play();
        Invoke("A2", 1f);
    }

    void A2()
    {


        if (Particles)
        {
            // The spawned copy sits at this object's position with no rotation.
            var firework = Instantiate(Particles, gameObject.transform.position, Quaternion.identity);
        }


        // Restores owen and hides owen1, reversing the swap made in A1.
        GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
        GameObject.Find("owen").transform.localScale = Vector2.one;
        GameObject.Find("owen1").transform.localScale = Vector2.zero;

        // Regrows the plate to full size between 1 s and 4 s; the exit move below starts at 4 s,
        // so the two tweens do not overlap.
        iTween.ScaleTo(GameObject.Find("plat" + palte_number), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 3F, "delay", 1.0F,
       "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));


        // The callback name is built before the increment, so plate 1 ends in Next1 and plate 4
        // ends in Next4.
        iTween.MoveTo(GameObject.Find("plat" + palte_number), iTween.Hash("position", GameObject.Find("f_pos").transform.position, "time", 2.0F, "delay", 4.0F,
          "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Next"+palte_number, "oncompletetarget", this.gameObject));

        Debug.Log(palte_number);

        // Must follow every name built above; the next call to A then acts on the next plate.
        palte_number++;


    }


    /// <summary>
    /// Runs a fixed sequence for plate 2 alone from one call: the fades run 4.5–7.5 s, the regrow
    /// runs 10.5–13.5 s and then sends Player2, and the exit to f_pos runs 14–16 s and then
    /// triggers Next2. It neither shrinks the plate nor changes palte_number.
    /// </summary>
    public void B()
    {

        iTween.ScaleTo(GameObject.Find("plat2"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 3F, "delay", 10.5F,
         "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Player2", "oncompletetarget", this.gameObject));

        //h2
        iTween.ColorTo(GameObject.Find("h2"), iTween.Hash("a", 1f, "time", 3F, "delay", 4.5F,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));

        //layer2
        iTween.ColorTo(GameObject.Find("layer2"), iTween.Hash("a", 0f, "time", 3F, "delay", 4.5F,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));


        iTween.MoveTo(GameObject.Find("plat2"), iTween.Hash("position", GameObject.Find("f_pos").transform.position, "time", 2.0F, "delay", 14.0F,
                    "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Next2", "oncompletetarget", this.gameObject));
    }


    /// <summary>
    /// Same fixed sequence as B for plat3, h3 and layer3, ending in Next3.
    /// </summary>
    public void C()
    {

        iTween.ScaleTo(GameObject.Find("plat3"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 3F, "delay", 10.5F,
       "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Player2", "oncompletetarget", this.gameObject));



        //h3
        iTween.ColorTo(GameObject.Find("h3"), iTween.Hash("a", 1f, "time", 3F, "delay", 4.5F,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));

        //layer3
        iTween.ColorTo(GameObject.Find("layer3"), iTween.Hash("a", 0f, "time", 3F, "delay", 4.5F,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));



        iTween.MoveTo(GameObject.Find("plat3"), iTween.Hash("position", GameObject.Find("f_pos").transform.position, "time", 2.0F, "delay", 14.0F,
                     "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Next3", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Same fixed sequence for plat4, but its exit tween calls Complete_Process directly instead of
    /// a NextN step.
    /// </summary>
    public void D()
    {

        iTween.ScaleTo(GameObject.Find("plat4"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 3F, "delay", 10.5F,
        "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Player2", "oncompletetarget", this.gameObject));



        //h4
        iTween.ColorTo(GameObject.Find("h4"), iTween.Hash("a", 1f, "time", 3F, "delay", 4.5F,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));

        //layer4
        iTween.ColorTo(GameObject.Find("layer4"), iTween.Hash("a", 0f, "time", 3F, "delay", 4.5F,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));



        iTween.MoveTo(GameObject.Find("plat4"), iTween.Hash("position", GameObject.Find("f_pos").transform.position, "time", 2.0F, "delay", 14.0F,
                    "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Complete_Process", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Same fixed sequence for plat5, ending in Next5 and therefore in Complete_Process.
    /// </summary>
    public void E()
    {

        iTween.ScaleTo(GameObject.Find("plat5"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 3F, "delay", 10.5F,
         "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Player2", "oncompletetarget", this.gameObject));



        //h5
        iTween.ColorTo(GameObject.Find("h5"), iTween.Hash("a", 1f, "time", 3F, "delay", 4.5F,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));

        //layer5
        iTween.ColorTo(GameObject.Find("layer5"), iTween.Hash("a", 0f, "time", 3F, "delay", 4.5F,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));



        iTween.MoveTo(GameObject.Find("plat5"), iTween.Hash("position", GameObject.Find("f_pos").transform.position, "time", 2.0F, "delay", 14.0F,
                     "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Next5", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Swaps plates: plat1 leaves for f_pos1 between 2 s and 3 s while plat2 arrives at "plat"
    /// between 1 s and 3 s, so the two moves overlap.
    /// </summary>
    void Next1()
    {
        if (Particles)
        {
        }

        iTween.MoveTo(GameObject.Find("plat1"), iTween.Hash("position", GameObject.Find("f_pos1").transform.position, "time", 1.0F, "delay", 2.0F,
                     "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));


        // enable_drag2 waits for plat2 to land before its dragging is switched on.
        iTween.MoveTo(GameObject.Find("plat2"), iTween.Hash("position", GameObject.Find("plat").transform.position, "time", 2.0F, "delay", 1.0F,
            "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "enable_drag2", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Same swap as Next1, moving plat2 out and bringing plat3 in.
    /// </summary>
    void Next2()
    {
        if (Particles)
        {
        }

        iTween.MoveTo(GameObject.Find("plat2"), iTween.Hash("position", GameObject.Find("f_pos1").transform.position, "time", 1.0F, "delay", 2.0F,
                      "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("plat3"), iTween.Hash("position", GameObject.Find("plat").transform.position, "time", 2.0F, "delay", 1.0F,
            "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "enable_drag3", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Same swap as Next1, moving plat3 out and bringing plat4 in.
    /// </summary>
    void Next3()
    {
        if (Particles)
        {
        }

        iTween.MoveTo(GameObject.Find("plat3"), iTween.Hash("position", GameObject.Find("f_pos1").transform.position, "time", 1.0F, "delay", 2.0F,
                     "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "not", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("plat4"), iTween.Hash("position", GameObject.Find("plat").transform.position, "time", 2.0F, "delay", 1.0F,
             "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "enable_drag4", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// No further plate is brought in here. plat4 leaves between 2 s and 3 s, and its callback
    /// Next5 then starts Complete_Process, so the button lands about 6 s after this call.
    /// </summary>
    void Next4()
    {
        iTween.MoveTo(GameObject.Find("plat4"), iTween.Hash("position", GameObject.Find("f_pos1").transform.position, "time", 1.0F, "delay", 2.0F,
                    "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", this.gameObject, "oncomplete", "Next5", "oncompletetarget", this.gameObject));

    }

    /// <summary>
    /// Shared end point for Next4's exit and E's exit.
    /// </summary>
    void Next5()
    {
        Complete_Process();
    }

    /// <summary>
    /// Each enable_dragN runs as an arrival callback and turns on both the plate's Collider2D and
    /// its Owen_Drag component at the moment it reaches "plat".
    /// </summary>
    void enable_drag1()
    {
        GameObject.Find("plat1").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("plat1").GetComponent<Owen_Drag>().enabled = true;
    }

    void enable_drag2()
    {
        GameObject.Find("plat2").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("plat2").GetComponent<Owen_Drag>().enabled = true;
    }

    void enable_drag3()
    {
        GameObject.Find("plat3").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("plat3").GetComponent<Owen_Drag>().enabled = true;
    }

    void enable_drag4()
    {
        GameObject.Find("plat4").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("plat4").GetComponent<Owen_Drag>().enabled = true;
    }

    void enable_drag11()
    {
        GameObject.Find("plat1").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("plat11").GetComponent<Owen_Drag>().enabled = true;
    }
}
