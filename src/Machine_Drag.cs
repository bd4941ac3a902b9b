using System;
using UnityEngine;

[RequireComponent(typeof(PolygonCollider2D))]
public class Machine_Drag : MonoBehaviour
{
	private Vector3 screenPoint;

	private Vector3 offset;

	/// <summary>
	/// Shared across every Machine_Drag instance, so only the position where the latest drag began
	/// is kept.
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
	/// sprite_animator must also carry a tk2dSpriteAnimator; the guard only checks the tk2dSprite
	/// itself.
	/// </summary>
	public tk2dSprite sprite_animator;

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	private void Start()
	{
		if ((bool)tool_voice_sound)
		{
			tool_voice_sound.Play();
		}
		if ((bool)arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
	}

	private void OnMouseDown()
	{
		// With screenPoint never set, z is always 0. The offset from the pointer is preserved for
		// the rest of the drag.
		offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = base.gameObject.transform.position;
		if ((bool)tool_working_sound)
		{
			tool_working_sound.Play();
		}
		if ((bool)shower_particles)
		{
			shower_particles.Play();
		}
		if ((bool)mobility_particles)
		{
			mobility_particles.Play();
		}
		if ((bool)Particles)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(Particles, base.gameObject.transform.position, Quaternion.identity);
		}
		if ((bool)arrowNext_position)
		{
			downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
		}
		if ((bool)GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Play();
		}
		if ((bool)Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(true);
		}
		if ((bool)sprite_animator)
		{
			sprite_animator.GetComponent<tk2dSpriteAnimator>().Play();
		}
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		Vector3 position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 vector = (base.gameObject.transform.position = Camera.main.ScreenToWorldPoint(position) + offset);
		// The snap is checked on each drag frame against only the first element of Rects, using
		// strict bounds. An empty Rects array disables snapping.
		if (Rects.Length != 0 && vector.x > Rects[0].GetComponent<Renderer>().bounds.min.x && vector.x < Rects[0].GetComponent<Renderer>().bounds.max.x && vector.y > Rects[0].GetComponent<Renderer>().bounds.min.y && vector.y < Rects[0].GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.depthMaskObjectNotInstansited)
		{
			Debug.Log("testtttt");
			if ((bool)tool_fix_sound)
			{
				tool_fix_sound.Play();
			}
			if ((bool)Arrow)
			{
				Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			}
			if ((bool)fixed_position)
			{
				base.gameObject.transform.position = fixed_position.transform.position;
				base.gameObject.transform.localRotation = fixed_position.transform.localRotation;
				base.gameObject.transform.localScale = fixed_position.transform.localScale;
				// With this component gone, the release no longer triggers OnMouseUp, so the tool
				// keeps its snapped position instead of returning.
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<Machine_Drag>());
				// Snapping moves the scene on. This requires an active object named Scene2 with a
				// Scene2 component; the search runs only once because this component is destroyed
				// just before.
				GameObject.Find("Scene2").GetComponent<Scene2>().Tool4();
			}
		}
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}

	public void OnMouseUp()
	{
		Cursor.visible = true;
		// A release always returns the tool to where the drag began, with z reset to 0 from the
		// Vector2.
		base.gameObject.transform.position = setPosOnUP;
		if ((bool)tool_working_sound)
		{
			tool_working_sound.Stop();
		}
		if ((bool)shower_particles)
		{
			shower_particles.Stop();
		}
		if ((bool)mobility_particles)
		{
			mobility_particles.Stop();
		}
		if ((bool)arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		if ((bool)GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Stop();
		}
		if ((bool)Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(false);
		}
		if ((bool)sprite_animator)
		{
			sprite_animator.GetComponent<tk2dSpriteAnimator>().Stop();
		}
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
	}

	public void downArrow(float pX, float pY)
	{
		if ((bool)Arrow)
		{
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			iTween.Stop(Arrow);
			if (Arrow.GetComponent<DownArrowEffect>() != null)
			{
				UnityEngine.Object.Destroy(Arrow.GetComponent<DownArrowEffect>());
			}
			if (Arrow.GetComponent<LeftArrowEffect>() != null)
			{
				UnityEngine.Object.Destroy(Arrow.GetComponent<LeftArrowEffect>());
			}
			// The arrow is hidden and stripped of tweens and old effects before it moves, so only
			// a single DownArrowEffect is running when it reappears.
			Arrow.transform.position = new Vector2(pX, pY);
			Arrow.AddComponent<DownArrowEffect>();
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
	}

	public void Functionality_Off()
	{
		if ((bool)tool_working_sound)
		{
			tool_working_sound.Stop();
		}
		if ((bool)shower_particles)
		{
			shower_particles.Stop();
		}
		if ((bool)mobility_particles)
		{
			mobility_particles.Stop();
		}
		if ((bool)arrowSelf_position && (bool)Arrow)
		{
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		}
		if ((bool)GetComponent<tk2dSpriteAnimator>())
		{
			GetComponent<tk2dSpriteAnimator>().Stop();
		}
		if ((bool)Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(false);
		}
		if ((bool)sprite_animator)
		{
			sprite_animator.GetComponent<tk2dSpriteAnimator>().Stop();
		}
	}
}
