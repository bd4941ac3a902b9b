using System;
using UnityEngine;

/// <summary>
/// A PolygonCollider2D is required because Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp
/// to objects with a collider.
/// </summary>
[RequireComponent(typeof(PolygonCollider2D))]
public class Butter_Drag : MonoBehaviour
{
	private Vector3 screenPoint;

	private Vector3 offset;

	/// <summary>
	/// Static, so all Butter_Drag instances share one saved start position; a second drag
	/// overwrites the first.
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
		// screenPoint is never assigned, so z is always 0. The offset keeps the grab point under
		// the pointer so the tool does not jump to centre on it. Example: tool at (2,1), pointer
		// at (1.5,1) gives offset (0.5,0).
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
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		Vector3 position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 vector = (base.gameObject.transform.position = Camera.main.ScreenToWorldPoint(position) + offset);
		// The snap test uses the dragged position, not the pointer, and only the first entry of
		// Rects; bounds are strict, so touching an edge does not count. An empty Rects array never
		// snaps.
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
				// Destroying this component ends the drag here: once it is gone, OnMouseUp is no
				// longer delivered, so the tool stays at fixed_position instead of returning to
				// setPosOnUP.
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<Butter_Drag>());
				// Needs an Oil_Rotate on the same object, otherwise this throws after the drag
				// component has already been scheduled for destruction.
				base.gameObject.GetComponent<Oil_Rotate>().enabled = true;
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
		// Releasing anywhere always sends the tool back to where the drag started. The stored
		// value is a Vector2, so z becomes 0 here.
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
			Arrow.transform.position = new Vector2(pX, pY);
			// Effects are removed and re-added so that only one animation drives the arrow. Alpha
			// is set to 0 first so it stays hidden while it moves.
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
	}
}
