/*
 * Drives a wire-connecting puzzle through Unity mouse callbacks on this object's collider. A press
 * over the object named wiresBase uses the cursor position to pick one of five coloured start
 * areas, flags that wire as in progress on GameManager.Instance, starts the effect and selects the
 * matching LineRenderer. Dragging stretches that line to the cursor. On release the line
 * collapses; if the cursor is over the same colour's end area, the wire is marked done, its
 * sprites are swapped and the matching germ is removed. Completing all five calls
 * Wire_James.Tool1, and each handler raises its own event last.
 */
using UnityEngine;
/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp fire only through a collider, so Unity adds a
/// BoxCollider2D when this component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class WireDrag : MonoBehaviour
{
    /// <summary>
    /// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp respectively, after this class's
    /// own changes; each may have no subscribers.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
	
    /// <summary>
    /// Not assigned in this class, so its z stays 0 and every ScreenToWorldPoint call here converts
    /// the mouse at depth 0.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;
   /// <summary>
   /// Static, so one slot is shared by all WireDrag instances: it is set on each press and read on
   /// release to put the pressed object back.
   /// </summary>
   public static Vector2 setPosOnUP;
	
	public GameObject Particles1,Particles2,Particles3,Particles4;

	/// <summary>
	/// Indexed by colour: 0 black, 1 blue, 2 green, 3 red, 4 yellow. On wiresBase it needs at least
	/// five entries; any other object only uses entry 0.
	/// </summary>
	public LineRenderer[] line;
   
	/// <summary>
	/// Uses the same colour order as line. Each slot is tested before use, so an empty or already
	/// destroyed germ is skipped, but wiresBase still needs five slots.
	/// </summary>
	public GameObject[] germs;

    /// <summary>
    /// Index into line for the wire being drawn; it keeps its value between presses and stays 0 on
    /// objects not named wiresBase.
    /// </summary>
    int line_number;


	void OnMouseDown()
	{  
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);

		// Saved before any wire logic, so OnMouseUp can restore this object's position whatever
		// happens below.
		setPosOnUP = gameObject.transform.position;
		setPosOnUP = gameObject.transform.position;

		// Uses the previous press's line_number, because the start areas are only tested below; if
		// one matches, that line's start point is set again at z 0.
		line[line_number].SetPosition (0 , new Vector3 (curPosition.x, curPosition.y, -15000.0f));

		// Only an object named exactly wiresBase runs the wire logic; other objects just snap back
		// and raise events.
		if (gameObject.transform.name == "wiresBase") 
		{
				// Once a colour starts, later colours are skipped. Areas are tested in the order
				// black, blue, green, red, yellow, and the first one that is hit and not yet done
				// wins. A hit on a done wire falls through to the next colour.
				bool wireStarted = false;
				// Strict comparisons against the renderer bounds, so a cursor exactly on an edge
				// counts as outside. For example, bounds x from 1 to 3 accept x = 2 but not x = 3.
				if (curPosition.x > GameObject.Find ("black1Rect").GetComponent<Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("black1Rect").GetComponent<Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("black1Rect").GetComponent<Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("black1Rect").GetComponent<Renderer> ().bounds.max.y) {
								if (GameManager.Instance.isBlackWireDone == false) {
									GameObject.Find ("electricitySound2").GetComponent<AudioSource> ().Play ();
									// Marks black as the wire in progress. OnMouseUp only
									// completes a colour whose flag was set here, so a drag must
									// start and end on the same colour.
									GameManager.Instance.isBlackWire = true;
									GameObject.Find ("electricityImage").transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
									GameObject.Find ("electricityImage").GetComponent<tk2dSpriteAnimator> ().Play ();
									line [0].SetPosition (0, new Vector3 (curPosition.x, curPosition.y, 0.0f));
									// Matches the index used just above, so OnMouseDrag and
									// OnMouseUp act on this wire's LineRenderer.
									line_number = 0;
									GameObject part = (GameObject)Instantiate (Particles2, GameObject.Find ("black1Rect").transform.position, Quaternion.identity);
									// Sorting order 100 draws the effect above renderers with
									// lower orders.
									part.GetComponent<Renderer> ().sortingOrder = 100;
									wireStarted = true;
								}
							}
						}
					}
				}
				if (!wireStarted && curPosition.x > GameObject.Find ("blue1Rect").GetComponent<Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("blue1Rect").GetComponent<Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("blue1Rect").GetComponent<Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("blue1Rect").GetComponent<Renderer> ().bounds.max.y) {
								if (GameManager.Instance.isBlueWireDone == false) {
									GameObject.Find ("electricitySound2").GetComponent<AudioSource> ().Play ();
									GameManager.Instance.isBlueWire = true;

									GameObject.Find ("electricityImage").transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
									GameObject.Find ("electricityImage").GetComponent<tk2dSpriteAnimator> ().Play ();

									line [1].SetPosition (0, new Vector3 (curPosition.x, curPosition.y, 0.0f));
									line_number = 1;

									// Places the effect at the press point at once instead of at
									// the first drag.
									GameObject.Find ("electricityImage").transform.localPosition = new Vector3 (curPosition.x, curPosition.y, 1.0f);

									GameObject part = (GameObject)Instantiate (Particles2, GameObject.Find ("blue1Rect").transform.position, Quaternion.identity);
									part.GetComponent<Renderer> ().sortingOrder = 100;
									wireStarted = true;
								}
							
							}
						}
					}
				}
				if (!wireStarted && curPosition.x > GameObject.Find ("green1Rect").GetComponent<Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("green1Rect").GetComponent<Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("green1Rect").GetComponent<Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("green1Rect").GetComponent<Renderer> ().bounds.max.y) {
								if (GameManager.Instance.isGreenwireDone == false) {
									GameObject.Find ("electricitySound2").GetComponent<AudioSource> ().Play ();
									GameManager.Instance.isGreenWire = true;
									GameObject.Find ("electricityImage").transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
									GameObject.Find ("electricityImage").GetComponent<tk2dSpriteAnimator> ().Play ();

									line [2].SetPosition (0, new Vector3 (curPosition.x, curPosition.y, 0.0f));
									line_number = 2;

									GameObject.Find ("electricityImage").transform.localPosition = new Vector3 (curPosition.x, curPosition.y, 1.0f);
									GameObject part = (GameObject)Instantiate (Particles2, GameObject.Find ("green1Rect").transform.position, Quaternion.identity);
									part.GetComponent<Renderer> ().sortingOrder = 100;
									wireStarted = true;
								}
							}
						}
					}
				}
				if (!wireStarted && curPosition.x > GameObject.Find ("red1Rect").GetComponent<Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("red1Rect").GetComponent<Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("red1Rect").GetComponent<Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("red1Rect").GetComponent<Renderer> ().bounds.max.y) {
								if (GameManager.Instance.isRedWireDone == false) {
									GameObject.Find ("electricitySound2").GetComponent<AudioSource> ().Play ();
									GameManager.Instance.isRedWire = true;
									GameObject.Find ("electricityImage").transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
									GameObject.Find ("electricityImage").GetComponent<tk2dSpriteAnimator> ().Play ();

									line [3].SetPosition (0, new Vector3 (curPosition.x, curPosition.y, 0.0f));
									line_number = 3;

									GameObject.Find ("electricityImage").transform.localPosition = new Vector3 (curPosition.x, curPosition.y, 1.0f);
									GameObject part = (GameObject)Instantiate (Particles2, GameObject.Find ("red1Rect").transform.position, Quaternion.identity);
									part.GetComponent<Renderer> ().sortingOrder = 100;
									wireStarted = true;
								}
							}
						}
					}
				}
				// Yellow is tested last, so nothing reads wireStarted after it.
				if (!wireStarted && curPosition.x > GameObject.Find ("yellow1Rect").GetComponent<Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("yellow1Rect").GetComponent<Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("yellow1Rect").GetComponent<Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("yellow1Rect").GetComponent<Renderer> ().bounds.max.y) {
								if (GameManager.Instance.isYellowWireDone == false) {
									GameObject.Find ("electricitySound2").GetComponent<AudioSource> ().Play ();
									GameManager.Instance.isYellowWire = true;
									GameObject.Find ("electricityImage").transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
									GameObject.Find ("electricityImage").GetComponent<tk2dSpriteAnimator> ().Play ();

									line [4].SetPosition (0, new Vector3 (curPosition.x, curPosition.y, 0.0f));
									line_number = 4;

									GameObject.Find ("electricityImage").transform.localPosition = new Vector3 (curPosition.x, curPosition.y, 1.0f);
									GameObject part = (GameObject)Instantiate (Particles2, GameObject.Find ("yellow1Rect").transform.position, Quaternion.identity);
									part.GetComponent<Renderer> ().sortingOrder = 100;
								}
							}
						}
					}
				}
		}

		// Raised after the wire state is updated, so handlers see the chosen line and flags.
		if (ActionDownEvent != null)
		{
			ActionDownEvent.Invoke();
		}
	}

	/// <summary>
	/// Runs each frame while the button stays held after a press on this collider. Point 0 of the
	/// current line stays where the press put it, and only point 1 follows the cursor. This also
	/// runs for objects other than wiresBase.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);

		line [line_number].SetPosition (1, new Vector3(curPosition.x,curPosition.y,0));

		// Looked up by name on each call, so any drag needs an object named electricityImage in
		// the scene.
		GameObject.Find("electricityImage").transform.localPosition = new Vector3(curPosition.x,curPosition.y,1);

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent.Invoke();
        }
	}
	
	void OnMouseUp()
	{  
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);

		Cursor.visible = true;

		// Puts the object back at the saved press position. Because the slot is static, a press on
		// another instance in between would change it.
		gameObject.transform.position = setPosOnUP;

		// Collapses the line to one point at the origin, so no wire is drawn after release, hit or
		// miss. A completed wire is shown by its colour's third sprite instead.
		line [line_number].SetPosition (0, new Vector3 (0, 0, 0));
		line [line_number].SetPosition (1, new Vector3 (0, 0, 0));

		if (gameObject.transform.name == "wiresBase") 
		{

			// Scale 0 hides the effect until the next successful press sets it back to 1.
			GameObject.Find("electricityImage").transform.localScale = new Vector3(0,0,0);
			GameObject.Find ("electricityImage").GetComponent<tk2dSpriteAnimator> ().Stop();

			// End areas are tested in the same colour order; the first wire completed stops the
			// rest.
			bool wireConnected = false;
			if(curPosition.x > GameObject.Find("black2Rect").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("black2Rect").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("black2Rect").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("black2Rect").GetComponent<Renderer>().bounds.max.y )
						{
							// Completes only when black is not yet done and the press started on
							// black's start area, which set isBlackWire.
							if (GameManager.Instance.isBlackWireDone == false && GameManager.Instance.isBlackWire == true) {
								GameManager.Instance.isBlackWire = false;

								// Hides both end sprites and shows the joined wire sprite. Both
								// areas are then shrunk to zero width and height, so their bounds
								// collapse to a point. After that, the strict bounds tests in both
								// handlers can no longer pass for this colour.
								GameObject.Find("black1").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("black2").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("black3").transform.localScale = new Vector3(1.2125f,1.0f,1.0f);
								GameObject.Find("black1Rect").transform.localScale = new Vector3(0,0,1);
								GameObject.Find("black2Rect").transform.localScale = new Vector3(0,0,1);

								// Shakes the dialog by up to 0.1 on each axis for 0.4 seconds.
								iTween.ShakePosition (GameObject.Find ("WireRepairDialog"), iTween.Hash ("amount", new Vector3 (0.1f, 0.1f, 0.1f), "time", 0.4f, "delay", 0f));
				        
								GameObject.Find ("endSound").GetComponent<AudioSource> ().Play ();
								// The all-done check below reads this during the same release.
								GameManager.Instance.isBlackWireDone = true;

								GameObject part = (GameObject)Instantiate (Particles1, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part.GetComponent<Renderer> ().sortingOrder = 100;
								GameObject part1 = (GameObject)Instantiate (Particles4, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part1.GetComponent<Renderer> ().sortingOrder = 100;

								// Unity's object test is false for an unassigned or destroyed
								// germ, so it cannot be destroyed twice.
								if(germs[0])
								{
									GameObject part2 = (GameObject)Instantiate (Particles2, germs[0].transform.position, Quaternion.identity);
									part2.GetComponent<Renderer> ().sortingOrder = 100;
									Destroy(germs[0]);
								}
								wireConnected = true;
							}
						}
					}
				}
			}
			// Blue repeats the black steps with its own flags and germs[1].
			if(!wireConnected && curPosition.x > GameObject.Find("blue2Rect").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("blue2Rect").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("blue2Rect").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find("blue2Rect").GetComponent<Renderer>().bounds.max.y)
						{
							if (GameManager.Instance.isBlueWireDone == false && GameManager.Instance.isBlueWire == true) {
								GameManager.Instance.isBlueWire = false;

								GameObject.Find("blue1").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("blue2").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("blue3").transform.localScale = new Vector3(1.2125f,1.0f,1.0f);

								GameObject.Find("blue1Rect").transform.localScale = new Vector3(0,0,1);
								GameObject.Find("blue2Rect").transform.localScale = new Vector3(0,0,1);


								iTween.ShakePosition (GameObject.Find ("WireRepairDialog"), iTween.Hash ("amount", new Vector3 (0.1f, 0.1f, 0.1f), "time", 0.4f, "delay", 0f));
				        
								GameObject.Find ("endSound").GetComponent<AudioSource> ().Play ();
								GameManager.Instance.isBlueWireDone = true;

								GameObject part = (GameObject)Instantiate (Particles1, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part.GetComponent<Renderer> ().sortingOrder = 100;
								GameObject part1 = (GameObject)Instantiate (Particles4, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part1.GetComponent<Renderer> ().sortingOrder = 100;

								if(germs[1])
								{
									GameObject part2 = (GameObject)Instantiate (Particles2, germs[1].transform.position, Quaternion.identity);
									part2.GetComponent<Renderer> ().sortingOrder = 100;
									Destroy(germs[1]);
								}
								wireConnected = true;

							}
						}
					}
				}
			}
			if(!wireConnected && curPosition.x > GameObject.Find("green2Rect").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("green2Rect").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("green2Rect").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find("green2Rect").GetComponent<Renderer>().bounds.max.y)
						{
							if (GameManager.Instance.isGreenwireDone == false && GameManager.Instance.isGreenWire == true) {
								GameManager.Instance.isGreenWire = false;

								GameObject.Find("green1").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("green2").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("green3").transform.localScale = new Vector3(1.2125f,1.0f,1.0f);

								GameObject.Find("green1Rect").transform.localScale = new Vector3(0,0,1);
								GameObject.Find("green2Rect").transform.localScale = new Vector3(0,0,1);


								iTween.ShakePosition (GameObject.Find ("WireRepairDialog"), iTween.Hash ("amount", new Vector3 (0.1f, 0.1f, 0.1f), "time", 0.4f, "delay", 0f));
				        
								GameObject.Find ("endSound").GetComponent<AudioSource> ().Play ();
								GameManager.Instance.isGreenwireDone = true;

								GameObject part = (GameObject)Instantiate (Particles1, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part.GetComponent<Renderer> ().sortingOrder = 100;
								GameObject part1 = (GameObject)Instantiate (Particles4, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part1.GetComponent<Renderer> ().sortingOrder = 100;

								if(germs[2])
								{
									GameObject part2 = (GameObject)Instantiate (Particles2, germs[2].transform.position, Quaternion.identity);
									part2.GetComponent<Renderer> ().sortingOrder = 100;
									Destroy(germs[2]);
								}
								wireConnected = true;
							}
						}
					}
				}
			}
			if(!wireConnected && curPosition.x > GameObject.Find("red2Rect").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("red2Rect").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("red2Rect").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find("red2Rect").GetComponent<Renderer>().bounds.max.y)
						{
							if (GameManager.Instance.isRedWireDone == false && GameManager.Instance.isRedWire == true) {
								GameManager.Instance.isRedWire = false;

								GameObject.Find("red1").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("red2").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("red3").transform.localScale = new Vector3(1.2125f,1.0f,1.0f);

								GameObject.Find("red1Rect").transform.localScale = new Vector3(0,0,1);
								GameObject.Find("red2Rect").transform.localScale = new Vector3(0,0,1);


								iTween.ShakePosition (GameObject.Find ("WireRepairDialog"), iTween.Hash ("amount", new Vector3 (0.1f, 0.1f, 0.1f), "time", 0.4f, "delay", 0f));
				        
								GameObject.Find ("endSound").GetComponent<AudioSource> ().Play ();
								GameManager.Instance.isRedWireDone = true;

								GameObject part = (GameObject)Instantiate (Particles1, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part.GetComponent<Renderer> ().sortingOrder = 100;
								GameObject part1 = (GameObject)Instantiate (Particles4, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part1.GetComponent<Renderer> ().sortingOrder = 100;

								if(germs[3])
								{
									GameObject part2 = (GameObject)Instantiate (Particles2, germs[3].transform.position, Quaternion.identity);
									part2.GetComponent<Renderer> ().sortingOrder = 100;
									Destroy(germs[3]);
								}
								wireConnected = true;
							}
						}
					}
				}
			}
			// Yellow is last, so it leaves wireConnected unchanged.
			if(!wireConnected && curPosition.x > GameObject.Find("yellow2Rect").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("yellow2Rect").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("yellow2Rect").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y<GameObject.Find("yellow2Rect").GetComponent<Renderer>().bounds.max.y)
						{
							if (GameManager.Instance.isYellowWireDone == false && GameManager.Instance.isYellowWire == true) {
								GameManager.Instance.isYellowWire = false;

								GameObject.Find("yellow1").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("yellow2").transform.localScale = new Vector3(0,0,0);
								GameObject.Find("yellow3").transform.localScale = new Vector3(1.2125f,1.0f,1.0f);

								GameObject.Find("yellow1Rect").transform.localScale = new Vector3(0,0,1);
								GameObject.Find("yellow2Rect").transform.localScale = new Vector3(0,0,1);


								iTween.ShakePosition (GameObject.Find ("WireRepairDialog"), iTween.Hash ("amount", new Vector3 (0.1f, 0.1f, 0.1f), "time", 0.4f, "delay", 0f));
				        
								GameObject.Find ("endSound").GetComponent<AudioSource> ().Play ();
								GameManager.Instance.isYellowWireDone = true;

								GameObject part = (GameObject)Instantiate (Particles1, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part.GetComponent<Renderer> ().sortingOrder = 100;
								GameObject part1 = (GameObject)Instantiate (Particles4, GameObject.Find ("wiresBase").transform.position, Quaternion.identity);
								part1.GetComponent<Renderer> ().sortingOrder = 100;

								if(germs[4])
								{
									GameObject part2 = (GameObject)Instantiate (Particles2, germs[4].transform.position, Quaternion.identity);
									part2.GetComponent<Renderer> ().sortingOrder = 100;
									Destroy(germs[4]);
								}
							}
						}
					}
				}
			}
			// All five in-progress flags are cleared on every release of wiresBase, hit or miss,
			// so a missed drop needs a new press on a start area. The sound started on press stops
			// here as well.
			GameManager.Instance.isBlackWire = false;
			GameManager.Instance.isBlueWire = false;
			GameManager.Instance.isGreenWire = false;
			GameManager.Instance.isRedWire = false;
			GameManager.Instance.isYellowWire = false;
			GameObject.Find("electricitySound2").GetComponent<AudioSource>().Stop();

			// Tested on each release of wiresBase. Once all five flags are true, Tool1 runs on
			// this release and on any later one for as long as they stay true.
			if(GameManager.Instance.isBlackWireDone == true && GameManager.Instance.isBlueWireDone == true && GameManager.Instance.isGreenwireDone==true && GameManager.Instance.isRedWireDone==true && GameManager.Instance.isYellowWireDone==true)
			{
				// Requires an object named 66th_Scene that carries a Wire_James component.
				GameObject.Find ("66th_Scene").GetComponent<Wire_James>().Tool1();
			}
		}
		  // Raised for every object, after the position restore and any wire updates.
		  if (ActionUpEvent != null)
		  {
			  ActionUpEvent.Invoke();
		  }
	}
}	
