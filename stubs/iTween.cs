// A small working replacement for the iTween tween library, written from the calls the game's
// scripts make: MoveTo, ScaleTo, RotateTo, RotateBy, ColorTo and the three shakes, with delays,
// eases, loops and callbacks by name. Tweens run on the engine stand-in's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, spring, easeOutExpo, easeOutSine, easeInBack, easeOutBack, easeOutBounce }

	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, RotateBy, Color, ShakePosition, ShakeRotation, ShakeScale }

	static readonly List<iTween> running = new List<iTween> ();

	readonly GameObject target;
	readonly Kind kind;
	readonly Hashtable args;
	readonly float duration, delay;
	readonly EaseType ease;
	readonly LoopType loop;
	readonly bool isLocal;
	float waited, elapsed;
	bool started, reverse;
	Vector3 from, to;
	Quaternion fromRotation;
	List<KeyValuePair<object, float>> fromAlphas;

	/// <summary>Keys in pairs; keys in any letter case.</summary>
	public static Hashtable Hash (params object[] args)
	{
		var table = new Hashtable ();
		// With an odd count the last key is dropped and the rest are still taken. iTween itself
		// logs an error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i].ToString ().ToLowerInvariant ()] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Add (target, Kind.Move, args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Add (target, Kind.Scale, args); }
	public static void RotateTo (GameObject target, Hashtable args) { Add (target, Kind.Rotate, args); }
	/// <summary>Amounts are whole turns.</summary>
	public static void RotateBy (GameObject target, Hashtable args) { Add (target, Kind.RotateBy, args); }
	public static void ColorTo (GameObject target, Hashtable args) { Add (target, Kind.Color, args); }
	public static void ShakePosition (GameObject target, Hashtable args) { Add (target, Kind.ShakePosition, args); }
	public static void ShakeRotation (GameObject target, Hashtable args) { Add (target, Kind.ShakeRotation, args); }
	public static void ShakeScale (GameObject target, Hashtable args) { Add (target, Kind.ShakeScale, args); }

	/// <summary>Removes the object's tweens.</summary>
	public static void Stop (GameObject target) { running.RemoveAll (t => t.target == target); }

	/// <summary>Only paused tweens would go on; stopped ones are gone.</summary>
	public static void Resume (GameObject target) { }

	internal static void Clear () { running.Clear (); }

	static void Add (GameObject target, Kind kind, Hashtable args)
	{
		if (!target)
			throw new NullReferenceException ("iTween: the target is null");
		running.Add (new iTween (target, kind, args));
	}

	iTween (GameObject target, Kind kind, Hashtable args)
	{
		this.target = target;
		this.kind = kind;
		this.args = args;
		delay = Number ("delay", 0);
		duration = Number ("time", -1);
		ease = Enum<EaseType> ("easetype", kind == Kind.ShakePosition || kind == Kind.ShakeRotation || kind == Kind.ShakeScale ? EaseType.linear : EaseType.easeOutExpo);
		loop = Enum<LoopType> ("looptype", LoopType.none);
		isLocal = args ["islocal"] is bool b && b;
	}

	float Number (string key, float otherwise)
	{
		object v = args [key];
		return v == null ? otherwise : Convert.ToSingle (v);
	}

	T Enum<T> (string key, T otherwise) where T : struct
	{
		object v = args [key];
		if (v is T value)
			return value;
		return v != null && System.Enum.TryParse (v.ToString (), true, out T parsed) ? parsed : otherwise;
	}

	internal static void Tick (float dt)
	{
		foreach (iTween t in running.ToList ()) {
			if (!running.Contains (t))
				continue;
			if (!t.target) {
				running.Remove (t);
				continue;
			}
			if (t.target.activeInHierarchy)
				t.Update (dt);
		}
	}

	void Update (float dt)
	{
		if (waited < delay) {
			waited += dt;
			if (waited < delay)
				return;
			dt = waited - delay;
		}
		if (!started) {
			// A tween replaces the one of its kind already running on the object when it starts,
			// after its delay, so tweens queued by delays play one after another.
			started = true;
			running.RemoveAll (t => t != this && t.started && t.target == target && t.kind == kind);
			Begin ();
			Callback ("onstart");
		}
		elapsed += dt;
		float length = duration >= 0 ? duration : SpeedTime ();
		float p = length <= 0 ? 1 : Mathf.Clamp01 (elapsed / length);
		Apply (reverse ? 1 - p : p);
		if (p < 1)
			return;
		if (loop == LoopType.none)
			running.Remove (this);
		else {
			elapsed = 0;
			waited = 0;
			if (loop == LoopType.pingPong)
				reverse = !reverse;
		}
		Callback ("oncomplete");
	}

	float SpeedTime ()
	{
		object speed = args ["speed"];
		if (speed == null)
			return 1;
		float distance = kind == Kind.Color ? 1 : (to - from).magnitude;
		return distance / Convert.ToSingle (speed);
	}

	void Callback (string key)
	{
		if (!(args [key] is string method))
			return;
		GameObject receiver = args [key + "target"] as GameObject ?? target;
		if (receiver)
			receiver.SendMessage (method, args [key + "params"], SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>The start values are taken when the tween starts, after its delay.</summary>
	void Begin ()
	{
		Transform t = target.transform;
		switch (kind) {
		case Kind.Move:
			from = isLocal ? t.localPosition : t.position;
			to = Target ("position", from, p => isLocal ? p.localPosition : p.position);
			break;
		case Kind.Scale:
			from = t.localScale;
			to = Target ("scale", from, p => p.localScale);
			break;
		case Kind.Rotate:
			from = isLocal ? t.localEulerAngles : t.eulerAngles;
			to = Target ("rotation", from, p => isLocal ? p.localEulerAngles : p.eulerAngles);
			to = new Vector3 (Nearest (from.x, to.x), Nearest (from.y, to.y), Nearest (from.z, to.z));
			break;
		case Kind.RotateBy:
			fromRotation = t.localRotation;
			from = Vector3.zero;
			to = Target ("amount", Vector3.zero, null) * 360;
			break;
		case Kind.Color:
			fromAlphas = Sprites ().Select (s => new KeyValuePair<object, float> (s, Alpha (s))).ToList ();
			break;
		default:
			fromRotation = t.localRotation;
			from = kind == Kind.ShakePosition ? (isLocal ? t.localPosition : t.position) : kind == Kind.ShakeScale ? t.localScale : t.localEulerAngles;
			to = Target ("amount", Vector3.zero, null);
			break;
		}
	}

	/// <summary>A Vector3 or a Transform under the key, else x, y and z alone over the start value.</summary>
	Vector3 Target (string key, Vector3 start, Func<Transform, Vector3> ofTransform)
	{
		object v = args [key];
		if (v is Vector3 vector)
			return vector;
		if (v is Vector2 flat)
			return flat;
		if (v is Transform place && ofTransform != null)
			return ofTransform (place);
		return new Vector3 (Number ("x", start.x), Number ("y", start.y), Number ("z", start.z));
	}

	static float Nearest (float start, float end)
	{
		float d = (end - start) % 360;
		if (d > 180) d -= 360;
		if (d < -180) d += 360;
		return start + d;
	}

	void Apply (float p)
	{
		Transform t = target.transform;
		float e = Ease (ease, p);
		Vector3 v = from + (to - from) * e;
		switch (kind) {
		case Kind.Move:
			if (isLocal) t.localPosition = v; else t.position = v;
			break;
		case Kind.Scale:
			t.localScale = v;
			break;
		case Kind.Rotate:
			if (isLocal) t.localEulerAngles = v; else t.eulerAngles = v;
			break;
		case Kind.RotateBy:
			t.localRotation = fromRotation * Quaternion.Euler (v);
			break;
		case Kind.Color:
			// Only alpha moves here, and with no a key it goes to 1. iTween's ColorTo also tweens
			// r, g and b, and it keeps any channel it is not given.
			float alpha = Number ("a", 1);
			foreach (var s in fromAlphas)
				SetAlpha (s.Key, s.Value + (alpha - s.Value) * e);
			break;
		default:
			Vector3 shake = p >= 1 ? Vector3.zero : new Vector3 (Jitter (to.x, p), Jitter (to.y, p), Jitter (to.z, p));
			if (kind == Kind.ShakePosition) {
				if (isLocal) t.localPosition = from + shake; else t.position = from + shake;
			} else if (kind == Kind.ShakeScale)
				t.localScale = from + shake;
			else
				t.localRotation = fromRotation * Quaternion.Euler (shake);
			break;
		}
	}

	static float Jitter (float amount, float p)
	{
		float left = amount * (1 - p);
		return UnityEngine.Random.Range (-left, left);
	}

	IEnumerable<object> Sprites ()
	{
		foreach (SpriteRenderer s in target.GetComponentsInChildren<SpriteRenderer> ())
			yield return s;
		foreach (tk2dSprite s in target.GetComponentsInChildren<tk2dSprite> ())
			yield return s;
	}

	static float Alpha (object sprite)
	{
		return sprite is SpriteRenderer r ? r.color.a : ((tk2dSprite)sprite).color.a;
	}

	static void SetAlpha (object sprite, float a)
	{
		if (sprite is SpriteRenderer r) {
			Color c = r.color;
			r.color = new Color (c.r, c.g, c.b, a);
		} else {
			var s = (tk2dSprite)sprite;
			Color c = s.color;
			s.color = new Color (c.r, c.g, c.b, a);
		}
	}

	static float Ease (EaseType type, float t)
	{
		switch (type) {
		case EaseType.linear:
			return t;
		case EaseType.spring:
			return (float)((Math.Sin (t * Math.PI * (0.2f + 2.5f * t * t * t)) * Math.Pow (1f - t, 2.2f) + t) * (1f + (1.2f * (1f - t))));
		case EaseType.easeOutSine:
			return (float)Math.Sin (t * Math.PI / 2);
		case EaseType.easeInBack:
			return t * t * ((1.70158f + 1) * t - 1.70158f);
		case EaseType.easeOutBack:
			t -= 1;
			return t * t * ((1.70158f + 1) * t + 1.70158f) + 1;
		case EaseType.easeOutBounce:
			if (t < 1 / 2.75f) return 7.5625f * t * t;
			if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + .75f; }
			if (t < 2.5 / 2.75) { t -= 2.25f / 2.75f; return 7.5625f * t * t + .9375f; }
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + .984375f;
		default:
			return t >= 1 ? 1 : 1 - (float)Math.Pow (2, -10 * t);
		}
	}
}
