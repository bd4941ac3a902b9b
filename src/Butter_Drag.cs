/*
 * Lets the player drag this object with the mouse. Dropping it inside the first Rects target snaps
 * it onto fixed_position and passes control to Oil_Rotate. OnMouseDown records the grab offset and
 * the start position, then starts sound, particles and animation. OnMouseDrag follows the cursor
 * and tests the target on each call. OnMouseUp returns the object to the recorded start and stops
 * the effects, and downArrow moves the hint arrow between arrowSelf_position and
 * arrowNext_position.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Butter_Drag : MonoBehaviour
{
	private Vector3 screenPoint;

	private Vector3 offset;

	/// <summary>
	/// Static, so every Butter_Drag shares one value and a press on any instance overwrites it.
	/// Being a Vector2, it drops z, so restoring from it puts the object at z 0.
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
		// Object position minus the cursor's world point, so the grab point stays under the cursor
		// while dragging. screenPoint is never assigned here, so the z passed to
		// ScreenToWorldPoint is 0.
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
		// Snapping needs a non-empty Rects, a position strictly inside the renderer bounds of
		// Rects[0] alone, and the GameManager flag false. Example: with bounds x 2..6 and y -1..1,
		// (4, 0) snaps but (6, 0) does not.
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
				// Destroy takes effect at the end of the frame, so ActionMoveEvent below still
				// fires on this call. The next line expects an Oil_Rotate on the same object.
				Destroy(gameObject.GetComponent<Butter_Drag>());
				gameObject.GetComponent<Oil_Rotate>().enabled = true;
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
		// A release without a snap puts the object back where the last press found it.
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
	/// Hides the arrow, stops its iTween motion and removes any DownArrowEffect or LeftArrowEffect.
	/// It then moves the arrow to (pX, pY), adds a fresh DownArrowEffect and makes it opaque. Does
	/// nothing when Arrow is unset.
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

	/// <summary>
	/// Stops the same effects as OnMouseUp but keeps the position, hides the arrow rather than
	/// moving it, and raises no event.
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
