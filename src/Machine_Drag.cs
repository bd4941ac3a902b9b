/*
 * Drags this object with the mouse and, when it is dropped inside the first Rects target, snaps it
 * onto fixed_position and calls Tool4 on the Scene2 object. Press, drag and release follow the
 * same path as the other drag components. Pressing saves the grab offset and start position and
 * starts sounds, particles and animations. Dragging follows the cursor and tests the target, and
 * releasing restores the start and stops everything. It also plays and stops the animator under
 * sprite_animator, and downArrow moves the hint arrow.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Machine_Drag : MonoBehaviour
{
	private Vector3 screenPoint;

	private Vector3 offset;

	/// <summary>
	/// Shared by all Machine_Drag instances and overwritten on each press. Stored as a Vector2, so
	/// the restored position has z 0.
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

	/// <summary>
	/// Its GameObject's tk2dSpriteAnimator is played on press and stopped on release and in
	/// Functionality_Off, alongside this object's own animator.
	/// </summary>
	public tk2dSprite sprite_animator;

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
		// Saves the object-to-cursor offset in world space so dragging keeps the grab point.
		// screenPoint is never assigned, so ScreenToWorldPoint gets z 0.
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
		if (sprite_animator)
		{
			sprite_animator.GetComponent<tk2dSpriteAnimator>().Play();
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
		// Requires a non-empty Rects, a position strictly inside Rects[0]'s renderer bounds, and
		// the GameManager flag false. Example: with bounds x 1..3 and y 1..3, (2, 2) snaps and (3,
		// 2) does not.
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
				// Destroy is deferred to the end of the frame, so ActionMoveEvent still fires
				// below.
				Destroy(gameObject.GetComponent<Machine_Drag>());
				// Looks the object up by name on each snap; an object named Scene2 carrying a
				// Scene2 component must exist.
				GameObject.Find("Scene2").GetComponent<Scene2>().Tool4();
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
		// Releases without a snap return the object to where the press found it.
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
		if (sprite_animator)
		{
			sprite_animator.GetComponent<tk2dSpriteAnimator>().Stop();
		}
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

	/// <summary>
	/// Hides the arrow, stops its iTween motion and removes either arrow effect. It then
	/// repositions the arrow to (pX, pY), adds a new DownArrowEffect and shows it again. No effect
	/// when Arrow is unset.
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
	/// Stops everything OnMouseUp stops, including sprite_animator's animator, but keeps the
	/// position, hides the arrow and raises no event.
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
		if (sprite_animator)
		{
			sprite_animator.GetComponent<tk2dSpriteAnimator>().Stop();
		}
	}
}
