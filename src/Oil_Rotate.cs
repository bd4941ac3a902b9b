/*
 * Rotates this object on z to zRotation, then reveals the things_scale objects, rotates it to
 * zRotation1 and finally notifies a scene controller chosen by ScriptNumber. Each stage starts the
 * next through an iTween "oncomplete" callback that names the method as a string on this object,
 * so renaming a stage method breaks the chain. While the objects are revealed, the oil particles
 * and tool sound run; afterwards the voice plays and the sprite may be swapped.
 */
using UnityEngine;

public class Oil_Rotate : MonoBehaviour {

	public GameObject[] things_scale;
	/// <summary>
	/// Both rotations use this duration and itween_delay_rotation as their delay.
	/// </summary>
	public float time_rotation = 2.0f;
	public float itween_delay_rotation;
	public float Itween_time = 3.0f;
	public float Itween_delay = 0.5f;
	public float zRotation = 90;
	public float zRotation1;
	public GameObject oil_particles;
	public GameObject action_complete_particles;
	public AudioSource sound_tool;
	public AudioSource voice_Sound;
	public GameObject sprite_change;
	/// <summary>
	/// Joined with sprite_name as "folder_name/sprite_name" to form the Resources path loaded in
	/// Oil_Function2.
	/// </summary>
	public string folder_name = string.Empty;
	public string sprite_name = string.Empty;
	/// <summary>
	/// Picks which scene method Process_Complete calls; a value with no case only logs a message.
	/// </summary>
	public int ScriptNumber;
	/// <summary>
	/// 1 sets the scales at once; any other value animates them with ScaleTo.
	/// </summary>
	public int direct_itween = 1;

	void Start()
	{
		iTween.RotateTo(gameObject, iTween.Hash("z", zRotation, "time", time_rotation, "delay", itween_delay_rotation, "easeType", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "Oil_Fucntion1", "oncompletetarget", gameObject));
	}

	void Oil_Fucntion1()
	{
		if (oil_particles)
		{
			oil_particles.GetComponent<ParticleSystem>().Play();
		}
		if (sound_tool)
		{
			sound_tool.Play();
		}
		if(direct_itween == 1)
		{
			for (int i = 0; i < things_scale.Length; i++)
			{
				things_scale[i].transform.localScale = Vector3.one;
			}
			// Runs after the loop above, so a things_scale entry that is also a direct child of
			// this object ends at zero scale.
			for (int i = 0; i < gameObject.transform.childCount; i++)
			{
				gameObject.transform.GetChild(i).transform.localScale = Vector3.zero;
			}

			Oil_Function2 ();
		}
		else
		{
			for (int i = 0; i < things_scale.Length; i++)
			{
				// The tweens end together, so only the first calls Oil_Function2; an empty array
				// stops the chain here.
				iTween.ScaleTo(things_scale[i], iTween.Hash("scale", Vector3.one, "time", Itween_time, "delay", Itween_delay, "oncomplete", i == 0 ? "Oil_Function2" : "not", "oncompletetarget", gameObject));

			}
		}
	}

	void Oil_Function2()
	{
		if (oil_particles)
		{
			oil_particles.GetComponent<ParticleSystem>().Stop();
		}
		if (sound_tool)
		{
			sound_tool.Stop();
		}
		if (voice_Sound)
		{
			voice_Sound.Play();
		}
		if(sprite_change)
		{
			// Resources.Load returns null when no sprite exists at that path, and the renderer is
			// then given null.
			sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + sprite_name) as Sprite;
		}
		// Uses easeOutBack here, where the first rotation used easeInBack.
		iTween.RotateTo(gameObject, iTween.Hash("z", zRotation1, "time", time_rotation, "delay", itween_delay_rotation, "easeType", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "Oil_Function3", "oncompletetarget", gameObject));

	}

	void Oil_Function3 ()
	{
		if (action_complete_particles) 
		{
			// The spawned particles are not parented, so they stay at this position.
			GameObject Action_Complete_Particles = Instantiate(action_complete_particles, gameObject.transform.position, Quaternion.identity) as GameObject;
		}
		Process_Complete();
	}

	void Process_Complete()
	{
		// For example, ScriptNumber 10 finds the object named "Scene6" and calls Tool2 on it,
		// while 8 does nothing and logs nothing.
		switch (ScriptNumber)
		{
		case 0:
			GameObject.Find ("Scene2").GetComponent<Scene2> ().Tool1 ();
			break;
		case 1:
			GameObject.Find ("Scene2").GetComponent<Scene2> ().Tool2 ();
			break;
		case 2:
			GameObject.Find ("Scene2").GetComponent<Scene2> ().Tool3 ();
			break;
		case 6:
			GameObject.Find ("Scene4").GetComponent<Scene4> ().Tool1 ();
			break;
		case 7:
			GameObject.Find ("Scene4").GetComponent<Scene4> ().Tool2 ();
			break;
		case 8:
			break;
		case 9:
			GameObject.Find ("Scene6").GetComponent<Scene6> ().Tool1 ();
			break;
		case 10:
			GameObject.Find ("Scene6").GetComponent<Scene6> ().Tool2 ();
			break;
		case 11:
			GameObject.Find ("Scene6").GetComponent<Scene6> ().Tool3 ();
			break;
		case 12:
			GameObject.Find ("Scene6").GetComponent<Scene6> ().Tool4 ();
			break;
		case 16:
			GameObject.Find ("Scene5").GetComponent<Scene5> ().Tool1 ();
			break;
		case 17:
			GameObject.Find ("Scene5").GetComponent<Scene5> ().Tool2 ();
			break;
		case 18:
			GameObject.Find ("Scene5").GetComponent<Scene5> ().Tool3 ();
			break;
		case 19:
			GameObject.Find ("Scene5").GetComponent<Scene5> ().Tool4 ();
			break;
		default:
			Debug.Log ("Script Number is out Of Range............");
			break;
		}
	}
}
