/*
 * Drags this object with the mouse and snaps it onto fixed_position once it is dropped inside the
 * first Rects target, then enables Oil_Rotate. Pressing saves the grab offset and start position
 * and starts the effects. Dragging moves the object and checks the target. Releasing returns the
 * object to the saved start and stops the effects. downArrow places the hint arrow at the self or
 * next position, and the three events report press, move and release.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Floor_Drag : MonoBehaviour
{
	private Vector3 screenPoint;

	private Vector3 offset;

	/// <summary>
	/// One static value for all Floor_Drag instances; the latest press wins. As a Vector2 it loses
	/// z, so the release restore sets z to 0.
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
		// Keeps the distance between the object and the cursor's world point so the object does
		// not jump to the cursor. screenPoint stays at its default, so z is 0.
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
		// Only Rects[0] is tested, with strict bounds, and only while the GameManager flag is
		// false. Example: with bounds x 0..4 and y 0..2, (2, 1) snaps and (0, 1) does not.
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
				// Removing this component ends dragging after the current frame, since Destroy is
				// deferred. Oil_Rotate must be on the same object.
				Destroy(GetComponent<Floor_Drag>());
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
		// Without a snap, each release sends the object back to its press position.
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
	/// Clears any running iTween and arrow-effect components before moving the arrow to (pX, pY).
	/// It then adds a new DownArrowEffect and sets alpha back to 1. Skipped when Arrow is unset.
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
	/// Shuts off sound, particles, animation and the work area like a release, but without
	/// restoring the position, moving the arrow or raising ActionUpEvent.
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
