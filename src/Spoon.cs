/*
 * Plays a scripted run of iTween animations. In each step, one tween's "oncomplete" names the next
 * method, which iTween then calls on this GameObject. Most targets are found by name with
 * GameObject.Find at the moment of each call, and Find returns null for a missing or inactive
 * object, so the scene must contain active objects with these exact names. There are four passes,
 * started by the public A, A11, A22 and A33, and each runs A, D, F, M, then Z. Each M step hands
 * off to the Z numbered one higher, which also sets up the next pass's spoon and small object. Z44
 * ends the run by calling Complete_Process.
 */
using UnityEngine;

public class Spoon : MonoBehaviour
{
    /// <summary>
    /// next_button is moved into view only at the very end of the run, and next_button_position
    /// supplies only the spot it moves to.
    /// </summary>
    public GameObject next_button;
    public GameObject next_button_position;

    /// <summary>
    /// Reached only through the oncomplete of small33's move in Z44. The button waits 1 s, then
    /// bounces into place over 2 s, so it settles about 3 s after this call.
    /// </summary>
    void Complete_Process()
    {
        // 다음씬 버튼 화면에서 다시 보여진다.
        iTween.MoveTo(next_button, iTween.Hash("position", next_button_position.transform.position, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "not", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));
    }

	/// <summary>
	/// small starts moving toward ar 1 s after the scene starts and arrives about 1 s later. The
	/// oncomplete of this tween is "not", so no step in this class follows from it.
	/// </summary>
	void Start ()
    {
        // 스푼이 우유에 들어간다.
        iTween.MoveTo(UnityEngine.GameObject.Find("small"), iTween.Hash("position", UnityEngine.GameObject.Find("ar").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));      

        Invoke("AdsShow", 4f);
    }

	void AdsShow()
	{
	}
	
	void Update ()
    {
		
	}

	/// <summary>
	/// Builds all three tweens at once and staggers them by delay. The spoon rotates to z 33.16
	/// from 1 s to 1.5 s, moves to pos1 from 1 s to 2 s, and then moves to spoon2's position from 2
	/// s to 3 s. Only the last tween names D, so the next step starts about 3 s after A is called.
	/// </summary>
	public void A()
    {
        Debug.Log("asdf");

		iTween.RotateTo(UnityEngine.GameObject.Find("spoon"), iTween.Hash("z", 33.16f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		// Both moves act on the same object. The 2 s delay on the next move starts it just as this
		// one ends, so the two never run at the same time.
		iTween.MoveTo(UnityEngine.GameObject.Find("spoon"), iTween.Hash("position", UnityEngine.GameObject.Find("pos1").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("spoon"), iTween.Hash("position", UnityEngine.GameObject.Find("spoon2").transform.position, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "D", "oncompletetarget", gameObject));
        //사발면에 숫가락이 갔다가 돌아온다.
    }

    /// <summary>
    /// Same timing as A, but for spoon11, using pos1_11 and spoon2_11 and easeInBack on both moves.
    /// It leads to D11 about 3 s after the call.
    /// </summary>
    public void A11()
    {
        Debug.Log("asdf");

		iTween.RotateTo(UnityEngine.GameObject.Find("spoon11"), iTween.Hash("z", 33.16f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("spoon11"), iTween.Hash("position", UnityEngine.GameObject.Find("pos1_11").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("spoon11"), iTween.Hash("position", UnityEngine.GameObject.Find("spoon2_11").transform.position, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "D11", "oncompletetarget", gameObject));
        //사발면에 숫가락이 갔다가 돌아온다.
    }

    /// <summary>
    /// Same as A11 for spoon22, pos1_22 and spoon2_22, and it leads to D22 about 3 s after the
    /// call.
    /// </summary>
    public void A22()
    {
        Debug.Log("asdf");

		iTween.RotateTo(UnityEngine.GameObject.Find("spoon22"), iTween.Hash("z", 33.16f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("spoon22"), iTween.Hash("position", UnityEngine.GameObject.Find("pos1_22").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("spoon22"), iTween.Hash("position", UnityEngine.GameObject.Find("spoon2_22").transform.position, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "D22", "oncompletetarget", gameObject));
        //사발면에 숫가락이 갔다가 돌아온다.
    }

    /// <summary>
    /// Same as A11 for spoon33, pos1_33 and spoon2_33, and it leads to D33, the start of the last
    /// pass.
    /// </summary>
    public void A33()
    {
        Debug.Log("asdf");

		iTween.RotateTo(UnityEngine.GameObject.Find("spoon33"), iTween.Hash("z", 33.16f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("spoon33"), iTween.Hash("position", UnityEngine.GameObject.Find("pos1_33").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("spoon33"), iTween.Hash("position", UnityEngine.GameObject.Find("spoon2_33").transform.position, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "D33", "oncompletetarget", gameObject));
        //사발면에 숫가락이 갔다가 돌아온다.
    }

	// 원래 스푼이 사라지고 붉은 스푼이 나타난다.
    void D()
    {
		// These scale tweens have zero length, so each one sets the x scale almost at once and
		// leaves y and z as they were. spoon goes to width 0, while spoon2 and mix go to width 1.
		// Only mix's tween names F, so the chain continues from that one.
		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon"), iTween.Hash("x", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon2"), iTween.Hash("x", 1f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		iTween.ScaleTo(UnityEngine.GameObject.Find("mix"), iTween.Hash("x", 1f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "F", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The same swap for the _11 objects: spoon11 is flattened, spoon2_11 and mix_11 get width 1,
    /// and mix_11's tween leads to F11.
    /// </summary>
    void D11()
    {
		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon11"), iTween.Hash("x", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon2_11"), iTween.Hash("x", 1f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_11"), iTween.Hash("x", 1f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "F11", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The same swap for the _22 objects, and mix_22's tween leads to F22.
    /// </summary>
    void D22()
    {
		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon22"), iTween.Hash("x", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon2_22"), iTween.Hash("x", 1f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_22"), iTween.Hash("x", 1f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "F22", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The same swap for the _33 objects, and mix_33's tween leads to F33.
    /// </summary>
    void D33()
    {
		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon33"), iTween.Hash("x", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon2_33"), iTween.Hash("x", 1f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));
		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_33"), iTween.Hash("x", 1f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "F33", "oncompletetarget", gameObject));
    }

	// 붉은 스푼이 사발면 가운투 위로 간다.
    void F()
    {
		// spoon2 waits 2 s, then bounces to spoon_p over 2 s, so M runs about 4 s after F.
		iTween.MoveTo(UnityEngine.GameObject.Find("spoon2"), iTween.Hash("position", UnityEngine.GameObject.Find("spoon_p").transform.position, "time", 2f, "delay", 2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "M", "oncompletetarget", gameObject));
    }

	void F11()
	{
		// The same move for spoon2_11 to spoon_p11, and M11 follows about 4 s later.
		iTween.MoveTo(UnityEngine.GameObject.Find("spoon2_11"), iTween.Hash("position", UnityEngine.GameObject.Find("spoon_p11").transform.position, "time", 2f, "delay", 2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "M11", "oncompletetarget", gameObject));
	}

	void F22()
	{
		// The same move for spoon2_22 to spoon_p22, and it leads to M22.
		iTween.MoveTo(UnityEngine.GameObject.Find("spoon2_22"), iTween.Hash("position", UnityEngine.GameObject.Find("spoon_p22").transform.position, "time", 2f, "delay", 2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "M22", "oncompletetarget", gameObject));
	}

	void F33()
	{
		// The same move for spoon2_33 to spoon_p33, and it leads to M33.
		iTween.MoveTo(UnityEngine.GameObject.Find("spoon2_33"), iTween.Hash("position", UnityEngine.GameObject.Find("spoon_p33").transform.position, "time", 2f, "delay", 2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "M33", "oncompletetarget", gameObject));
	}

	// 붉은스푼이 움직이고 라면 가루가 사발면에 들어가고 라면 가루가 사라진다.
    void M()
    {
		// All three tweens start after 1 s. spoon2 rotates to z 26.94 over 1 s. At the same time,
		// over 2 s, mix shrinks to 0 on x and y while mix_s grows to 1, so one replaces the other.
		// Z11 is named on mix_s's tween, so it runs about 3 s after M starts, and the call goes to
		// Z11, not to a plain Z.
		iTween.RotateTo(UnityEngine.GameObject.Find("spoon2"), iTween.Hash("z", 26.94f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("mix"), iTween.Hash("x", 0f, "y", 0f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_s"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Z11", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The same as M for spoon2_11, mix_11 and mix_s11, and it leads to Z22 about 3 s later.
    /// </summary>
    void M11()
    {
		iTween.RotateTo(UnityEngine.GameObject.Find("spoon2_11"), iTween.Hash("z", 26.94f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_11"), iTween.Hash("x", 0f, "y", 0f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_s11"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Z22", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The same as M for the _22 objects, and it leads to Z33.
    /// </summary>
    void M22()
    {
		iTween.RotateTo(UnityEngine.GameObject.Find("spoon2_22"), iTween.Hash("z", 26.94f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_22"), iTween.Hash("x", 0f, "y", 0f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_s22"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Z33", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The same as M for the _33 objects, and it leads to Z44, the final step.
    /// </summary>
    void M33()
    {
		iTween.RotateTo(UnityEngine.GameObject.Find("spoon2_33"), iTween.Hash("z", 26.94f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_33"), iTween.Hash("x", 0f, "y", 0f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("mix_s33"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Z44", "oncompletetarget", gameObject));
    }

	void Z11()
    {//화면에 사발면과 라면가루, 화면 중심, 숫가락이 겹친다.

		// spoon2 and small both move to posz from 1 s to 2 s.
		iTween.MoveTo(UnityEngine.GameObject.Find("spoon2"), iTween.Hash("position", UnityEngine.GameObject.Find("posz").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("small"), iTween.Hash("position", UnityEngine.GameObject.Find("posz").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		// At 4 s this zero-length tween sets spoon11 to x and y scale 1, making it ready for the
		// next pass.
		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon11"), iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));

		// At the same moment, small11 starts a 1 s move to ar, the spot small reached in Start.
		// None of these tweens names a further step, and nothing in this class calls A11, so the
		// next pass starts only when A11 is called.
		iTween.MoveTo(UnityEngine.GameObject.Find("small11"), iTween.Hash("position", UnityEngine.GameObject.Find("ar").transform.position, "time", 1f, "delay", 4f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The same as Z11 one pass later: spoon2_11 and small11 go to posz, then at 4 s spoon22 is
    /// shown and small22 moves to ar, ready for A22.
    /// </summary>
    void Z22()
    {
		iTween.MoveTo(UnityEngine.GameObject.Find("spoon2_11"), iTween.Hash("position", UnityEngine.GameObject.Find("posz").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("small11"), iTween.Hash("position", UnityEngine.GameObject.Find("posz").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon22"), iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("small22"), iTween.Hash("position", UnityEngine.GameObject.Find("ar").transform.position, "time", 1f, "delay", 4f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The same pattern again: spoon2_22 and small22 go to posz, then spoon33 and small33 are set
    /// up for A33.
    /// </summary>
    void Z33()
    {
		iTween.MoveTo(UnityEngine.GameObject.Find("spoon2_22"), iTween.Hash("position", UnityEngine.GameObject.Find("posz").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("small22"), iTween.Hash("position", UnityEngine.GameObject.Find("posz").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.ScaleTo(UnityEngine.GameObject.Find("spoon33"), iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Player2", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("small33"), iTween.Hash("position", UnityEngine.GameObject.Find("ar").transform.position, "time", 1f, "delay", 4f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Unlike the earlier Z steps, this one sets up no further spoon. Instead, small33's move names
    /// Complete_Process, which runs about 2 s after Z44 starts.
    /// </summary>
    void Z44()
    {
		iTween.MoveTo(UnityEngine.GameObject.Find("spoon2_33"), iTween.Hash("position", UnityEngine.GameObject.Find("posz").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "not", "oncompletetarget", gameObject));

		iTween.MoveTo(UnityEngine.GameObject.Find("small33"), iTween.Hash("position", UnityEngine.GameObject.Find("posz").transform.position, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "onstart", "Player1", "onstarttarget", gameObject, "oncomplete", "Complete_Process", "oncompletetarget", gameObject));
    }
}
