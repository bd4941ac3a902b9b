using System;
using UnityEngine;

/// <summary>
/// The collider is required because the mouse callbacks below only fire for objects with a
/// collider.
/// </summary>
[RequireComponent(typeof(PolygonCollider2D))]
public class B1_Drag2 : MonoBehaviour
{
	private Vector3 screenPoint;

	private Vector3 offset;

	/// <summary>
	/// This is static, so all instances of this class share one return point, and the last one
	/// pressed sets it.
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

	/// <summary>
	/// Starts the voice line and parks the hint arrow at this tool's own spot.
	/// </summary>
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

	/// <summary>
	/// Press: stores the grab offset and the spot to spring back to, then starts the working
	/// effects and moves the arrow to the next spot.
	/// </summary>
	private void OnMouseDown()
	{
		// Keeps the grab point under the finger, so the tool does not jump its pivot onto the
		// touch. For example, a tool at (2,1) grabbed at (1.5,1) gets offset (0.5,0).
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
			UnityEngine.Object.Instantiate(Particles, base.gameObject.transform.position, Quaternion.identity);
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

	/// <summary>
	/// Drag: moves the tool with the finger and snaps it in place once its position lies inside the
	/// first target rectangle.
	/// </summary>
	private void OnMouseDrag()
	{
		Vector3 vector = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 vector2 = Camera.main.ScreenToWorldPoint(vector) + offset;
		base.gameObject.transform.position = vector2;
		// The test uses the tool's pivot, not the finger, and the bounds are strict, so a pivot
		// exactly on an edge does not count. Only Rects[0] is tested, and nothing snaps while the
		// GameManager flag is set.
		if (Rects.Length != 0 && vector2.x > Rects[0].GetComponent<Renderer>().bounds.min.x && vector2.x < Rects[0].GetComponent<Renderer>().bounds.max.x && vector2.y > Rects[0].GetComponent<Renderer>().bounds.min.y && vector2.y < Rects[0].GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.depthMaskObjectNotInstansited)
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
				// With this component gone, OnMouseUp no longer runs, so the tool stays at the
				// fixed spot instead of springing back.
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<B1_Drag2>());
				base.gameObject.transform.parent = GameObject.Find("Scene8").transform;
				// Tells the scene that the third tool was applied.
				GameObject.Find("Scene8").GetComponent<Scene8>().Tool3();
			}
		}
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}

	/// <summary>
	/// Release without snapping: returns the tool to where the press began and undoes the effects
	/// started in OnMouseDown.
	/// </summary>
	public void OnMouseUp()
	{
		Cursor.visible = true;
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

	/// <summary>
	/// Clears any running tween and old arrow effect before adding a fresh one, so only one bounce
	/// is ever active. The arrow is hidden while it moves.
	/// </summary>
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
			Arrow.AddComponent<DownArrowEffect>();
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Stops the working effects without moving the tool or raising any event.
	/// </summary>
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
