/*
 * Lets the player press and drag a tool with the mouse. The drag is shown by a LineRenderer and a
 * tk2d animation that follows the cursor; the tool object itself stays put and is snapped back on
 * release. On press, sounds, particles and animations start and the hint arrow moves to its next
 * position. On release, if the cursor lies strictly inside Rects[1]'s renderer bounds, particles
 * are spawned, object lists are toggled and a counter in GameManager.Instance is raised. When that
 * counter reaches drag_couting_limit, function_Name is sent to target_object. The three events let
 * other components react to press, drag and release.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Wire_Drag_Latest : MonoBehaviour {

	public string folder_name = string.Empty;
	public string onMouseDownSprite = string.Empty;
	public string onMouseUpSprite = string.Empty;
	public string function_Name = string.Empty;

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint by all three mouse handlers.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Difference between the object and the cursor at press, so the dragged point keeps where it
	/// was grabbed.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Static, so every instance shares it; the most recently pressed tool overwrites it.
	/// </summary>
	public static Vector2 setPosOnUP;


	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	public GameObject[] Rects;
	public GameObject toolPick_Particles;
	public GameObject fixed_Particles;
	public GameObject Particles4;
	public GameObject fixed_position;

	public AudioClip tool_voice_sound;
	public AudioClip tool_fix_sound;
	public AudioSource tool_working_sound;

	public GameObject Where_To_Tool_Work;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;

	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;

	public GameObject sprite_change;

	public GameObject target_object;
	public GameObject fixed_object_parent;
	/// <summary>
	/// Copy of the shared counter taken at Start; the live count is
	/// GameManager.Instance.drag_couting.
	/// </summary>
	public int drag_counting;
	/// <summary>
	/// For example, with 3 the third successful drop fires the completion.
	/// </summary>
	public int drag_couting_limit = 1000;

	public GameObject tk2dAnimation;

	public GameObject[] deactive_list;
	public GameObject[] active_list;

	public LineRenderer line;


	private void Start()
	{
		if (tool_voice_sound)
		{
			AudioSource voiceSource = gameObject.AddComponent<AudioSource>();
			voiceSource.playOnAwake = false;
			// GetComponent returns the first AudioSource on the object, which is the one just
			// added only if none existed before.
			gameObject.GetComponent<AudioSource>().PlayOneShot(tool_voice_sound);
		}

		if(arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}

		// A non-empty press sprite makes this object its own sprite target, replacing any
		// inspector value.
		if (onMouseDownSprite != string.Empty)
		{
			sprite_change = this.gameObject;
		}
		// Every instance resets the shared counter when it starts, so a tool starting later clears
		// drops counted by earlier ones.
		GameManager.Instance.drag_couting = 0;
		drag_counting = GameManager.Instance.drag_couting;
	}

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	private void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;

		Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(mousePoint) + offset;

		// The start point sits at z -15000 and is moved to z 0 only when the press falls inside
		// Rects[0].
		line.SetPosition(0,  new Vector3 (curPosition.x, curPosition.y, -15000));

		if (tool_working_sound)
		{
			tool_working_sound.Play();
		}
		if (shower_particles)
		{
			shower_particles.Play();
		}
		if (mobility_particles)
		{
			mobility_particles.Play();
		}
		if (toolPick_Particles)
		{
			GameObject ToolPick_Particles = Instantiate(toolPick_Particles, gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		if (arrowNext_position)
		{
			downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
		}

		if (GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Play();
		}
		if(Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(true);
		}

		if(sprite_change)
		{
			sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseDownSprite) as Sprite;
		}

		if (tk2dAnimation)
		{
			tk2dAnimation.GetComponent<tk2dSpriteAnimator>().Play();
		}

		// The test is strict on each edge: with bounds x from 2 to 4, a press at x 4 fails.
		if (Rects.Length != 0)
		{
			if ((curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x))
			{
				if ((curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x))
				{
					if ((curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y))
					{
						if ((curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y))
						{
							// A true flag blocks both showing the animation here and the drop
							// handling on release.
							if (!GameManager.Instance.depthMaskObjectNotInstansited)
							{
								tk2dAnimation.transform.localScale = new Vector3(1, 1, 1);
								line.SetPosition(0, new Vector3(curPosition.x, curPosition.y, 0));

							}
						}
					}
				}
			}
		}
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag()
	{
		Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(mousePoint) + offset;
		// Only the line end and the animation follow the cursor; the tool's transform is not
		// moved.
		line.SetPosition(1, new Vector3(curPosition.x, curPosition.y, 0));
		tk2dAnimation.transform.localPosition = new Vector3(curPosition.x, curPosition.y, 1);
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	public void OnMouseUp()
	{
		Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(mousePoint) + offset;
		line.SetPosition(0, new Vector3(0, 0, 0));
		line.SetPosition(1, new Vector3(0, 0, 0));
		Cursor.visible = true;
		// Returns the tool to where it was pressed, whatever the drop result.
		gameObject.transform.position = setPosOnUP;
		if (tool_working_sound)
		{
			tool_working_sound.Stop();
		}
		if (shower_particles)
		{
			shower_particles.Stop();
		}
		if (mobility_particles)
		{
			mobility_particles.Stop();
		}
		if(arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		if (GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Stop();
		}
		if (Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(false);
		}
		if(sprite_change)
		{
			sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseUpSprite) as Sprite;
		}
		if (tk2dAnimation)
		{
			tk2dAnimation.GetComponent<tk2dSpriteAnimator>().Stop();
		}
		// The animation is hidden by zero scale on every release and shown again only by a press
		// inside Rects[0].
		tk2dAnimation.transform.localScale = new Vector3(0,0,0);

		// The release is tested against Rects[1] only, using the same strict bounds as on press.
		if (Rects.Length != 0)
		{
			if ((curPosition.x > Rects[1].GetComponent<Renderer>().bounds.min.x))
			{
				if ((curPosition.x < Rects[1].GetComponent<Renderer>().bounds.max.x))
				{
					if ((curPosition.y > Rects[1].GetComponent<Renderer>().bounds.min.y))
					{
						if ((curPosition.y < Rects[1].GetComponent<Renderer>().bounds.max.y))
						{
							if (!GameManager.Instance.depthMaskObjectNotInstansited)
							{
								if (fixed_Particles)
								{
									GameObject Fixed_Particles = Instantiate(fixed_Particles, Rects[1].transform.position, Quaternion.identity) as GameObject;
								}
								if (Particles4)
								{
									// Spawns at the object named "wiresBase", which must exist and
									// be active for Find to return it.
									GameObject particle4 = Instantiate (Particles4, GameObject.Find ("wiresBase").transform.position, Quaternion.identity) as GameObject;
								}
								for (int i = 0; i < deactive_list.Length; i++)
								{
									deactive_list[i].SetActive(false);
								}
								for (int i = 0; i < active_list.Length; i++)
								{
									active_list[i].SetActive(true);
								}

								iTween.ShakePosition(GameObject.Find("WireRepairDialog"), iTween.Hash("amount", new Vector3(0.1f, 0.1f, 0.1f), "time", 0.4f, "delay", 0f));
								if (target_object)
								{
									// Drops are counted only when a target is set.
									GameManager.Instance.drag_couting++;
									// Equality means the completion fires once, exactly on the
									// limit; later drops push the count past it and do not fire
									// again until a Start resets it.
									if (GameManager.Instance.drag_couting == drag_couting_limit)
									{
											GameObject.Find("WireRepairDialog").GetComponent<Up>().enabled = true;

										// SendMessage calls the method named function_Name on
										// every component of target_object.
										target_object.SendMessage(function_Name);
										GameObject.Find("stove_fire").GetComponent<SpriteRenderer>().enabled=true;
										GameObject.Find("stove_fire1").GetComponent<SpriteRenderer>().enabled = true;
										GameObject.Find("lighter_fire").GetComponent<SpriteRenderer>().enabled = true;
									}
								}
							}
						}
					}
				}
			}
		}

		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

	/// <summary>
	/// Hides the arrow, stops its tweens and removes its effect components, then moves it to (pX,
	/// pY), adds a new DownArrowEffect and makes it visible again.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		if(Arrow)
		{
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			iTween.Stop(Arrow);
			if (Arrow.GetComponent<DownArrowEffect>() != null)
			{
				Destroy(Arrow.GetComponent<DownArrowEffect>());
			}
			if (Arrow.GetComponent<LeftArrowEffect>() != null)
			{
				Destroy(Arrow.GetComponent<LeftArrowEffect>());
			}
			Arrow.transform.position = new Vector2(pX, pY);
			Arrow.AddComponent<DownArrowEffect>();
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		}
	}

	/// <summary>
	/// Stops the same effects as a release, but it leaves the position, line, sprite and counter
	/// unchanged, and it hides the arrow only when arrowSelf_position is set.
	/// </summary>
	public void Functionality_Off()
	{
		if (tool_working_sound)
		{
			tool_working_sound.Stop();
		}
		if (shower_particles)
		{
			shower_particles.Stop();
		}
		if (mobility_particles)
		{
			mobility_particles.Stop();
		}
		if (arrowSelf_position && Arrow)
		{
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		}
		if (GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Stop();
		}
		if (Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(false);
		}
	}
}
