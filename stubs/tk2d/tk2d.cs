// Stand-in for the 2D Toolkit (tk2d): sprites with a colour and a sprite id from their collection,
// the sprite animator, the text mesh, and this project's own button variant. Nothing is drawn.
using UnityEngine;

[RequireComponent (typeof (Renderer))]
public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public tk2dSpriteCollectionData Collection;
	internal int spriteId;

	public void SetSprite (int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dSpriteCollectionData : Object
{
	public string[] spriteNames = new string[0];

	/// <summary>The index of the name in the collection, -1 where it is not there.</summary>
	public int GetSpriteIdByName (string name) { return System.Array.IndexOf (spriteNames, name); }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	internal bool playing;

	public bool IsPlaying (string clipName) { return playing; }

	public void Play () { playing = true; }

	public void Stop () { playing = false; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

/// <summary>
/// This project's button: a press while it is enabled sends ActionDown to targetObject, a release
/// sends ActionUp.
/// </summary>
[RequireComponent (typeof (BoxCollider2D))]
public class tk2dButton : MonoBehaviour
{
	public Camera viewCamera;
	public GameObject targetObject;
	public string ActionDown = "";
	public string ActionUp = "";

	void OnMouseDown () { Send (ActionDown); }

	void OnMouseUp () { Send (ActionUp); }

	void Send (string message)
	{
		if (targetObject && message != "")
			targetObject.SendMessage (message);
	}
}
