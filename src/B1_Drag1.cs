/*
 * Lets the player drag a tool with the mouse until it lands inside a target rectangle. Pressing
 * records where the tool started and how far the cursor sits from it, turns on sound, particles,
 * animation and the working-area object, and moves the hint arrow to its next spot. While
 * dragging, the tool follows the cursor; once inside the first Rects bounds it takes
 * fixed_position's pose, loses this component and calls Tool2 on the Scene8 object. Releasing
 * earlier sends it back to the start and switches the effects off, and each phase raises its
 * matching Action event last.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class B1_Drag1 : MonoBehaviour
{
	private Vector3 screenPoint;

	/// <summary>
	/// Set on press as object position minus the cursor's world point, then added back each drag
	/// frame so the object keeps its grab point.
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// One value shared by all B1_Drag1 instances. Being a Vector2, it loses z, so the restored
	/// position has z 0.
	/// </summary>
	public static Vector2 setPosOnUP;

	public GameObject[] Indication;

	public GameObject[] IndicationPosition;

	public GameObject[] Rects;

	public GameObject Particles;

	public GameObject fixed_position;

	public AudioSource tool_voice_sound;

	public AudioSource tool_fix_sound;

	public AudioSource tool_working_sound;

	public GameObject Where_To_Tool_Work;

	public GameObject Arrow;

	public Transform arrowSelf_position;

	public Transform arrowNext_position;

	public ParticleSystem shower_particles;

	public ParticleSystem mobility_particles;

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	private void Start()
	{
		if (tool_voice_sound)
		{
			tool_voice_sound.Play();
		}
		if (arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
	}

	private void OnMouseDown()
	{
		// Example: object at (0, 0) pressed with the cursor at world (−1, 0) stores offset (1, 0);
		// dragging the cursor to (2, 2) then places the object at (3, 2).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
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
		if (Particles)
		{
			Instantiate(Particles, gameObject.transform.position, Quaternion.identity);
		}
		if (arrowNext_position)
		{
			downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
		}
		if (GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Play();
		}
		if (Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(true);
		}
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = curPosition;
		// The object's pivot, not its outline, must lie strictly inside the first Rects renderer
		// bounds on x and y, and the GameManager flag must be false. With no fixed_position, the
		// fix sound replays every frame the pivot stays inside.
		if (Rects.Length != 0 && curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x && curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x && curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y && curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.depthMaskObjectNotInstansited)
		{
			Debug.Log("testtttt");
			if (tool_fix_sound)
			{
				tool_fix_sound.Play();
			}
			if (Arrow)
			{
				Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (fixed_position)
			{
				gameObject.transform.position = fixed_position.transform.position;
				gameObject.transform.localRotation = fixed_position.transform.localRotation;
				gameObject.transform.localScale = fixed_position.transform.localScale;
				// Removal happens at frame end, so ActionMoveEvent still fires below. Later
				// releases no longer reach this component, so the snapped pose is kept.
				Destroy(gameObject.GetComponent<B1_Drag1>());
				// Assigning parent keeps the world pose just copied.
				gameObject.transform.parent = GameObject.Find("Scene8").transform;
				GameObject.Find("Scene8").GetComponent<Scene8>().Tool2();
			}
		}
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	public void OnMouseUp()
	{
		Cursor.visible = true;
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
		if (arrowSelf_position)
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
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

	/// <summary>
	/// Hides the arrow, stops its iTween tweens and removes any DownArrowEffect or LeftArrowEffect,
	/// then moves it (z becomes 0), adds a new DownArrowEffect and makes it visible again.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		if (Arrow)
		{
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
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
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
	}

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
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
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
