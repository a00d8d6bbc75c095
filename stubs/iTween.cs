// Replacement for the iTween animation library (not iTween), written from the game's calls:
// MoveTo, ScaleTo, FadeTo and PunchScale with the keys x, y, alpha, time, delay, easeType,
// onComplete and onCompleteTarget. Each tween is a component on the object it moves, driven by the
// engine's frames; when it ends, the onComplete method is sent by name.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutExpo, easeOutBack, easeInQuint }

	string kind;
	Hashtable args;
	EaseType ease = EaseType.easeOutExpo;
	float elapsed, time = 1f;
	bool running, done;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Moves to the given world x and y.</summary>
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	/// <summary>Scales to the given x and y.</summary>
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	/// <summary>Fades the GUI texture's alpha.</summary>
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }
	/// <summary>Shakes the scale by x and y, and leaves it where it was.</summary>
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, "punch", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.elapsed = -Number("delay", args, 0f);
		tween.time = Number("time", args, 1f);
		object ease = Arg("easeType", args);
		if (ease != null) tween.ease = ease is EaseType ? (EaseType)ease : (EaseType)Enum.Parse(typeof(EaseType), ease.ToString());
	}

	static object Arg(string key, Hashtable args)
	{
		foreach (DictionaryEntry e in args)
			if (string.Equals((string)e.Key, key, StringComparison.OrdinalIgnoreCase)) return e.Value;
		return null;
	}

	static float Number(string key, Hashtable args, float otherwise)
	{
		object v = Arg(key, args);
		return v == null ? otherwise : Convert.ToSingle(v);
	}

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		if (elapsed < 0) return;
		if (!running) Begin();
		float t = time <= 0 ? 1f : Mathf.Clamp01(elapsed / time);
		Apply(t >= 1f ? 1f : Ease(t));
		if (t < 1f) return;
		done = true;
		Destroy(this);
		object method = Arg("onComplete", args);
		if (method != null) Engine.Send((GameObject)Arg("onCompleteTarget", args) ?? gameObject, (string)method);
	}

	/// <summary>A new tween of a kind ends the one of that kind already running on the object.</summary>
	void Begin()
	{
		running = true;
		foreach (iTween other in gameObject.components.OfType<iTween>())
			if (other != this && other.running && !other.done && other.kind == kind) { other.done = true; Destroy(other); }
		if (kind == "fade")
		{
			float a = guiTexture != null ? guiTexture.color.a : 0f;
			from = new Vector3(a, 0, 0);
			to = new Vector3(Number("alpha", args, a), 0, 0);
			return;
		}
		from = kind == "move" ? transform.position : transform.localScale;
		to = kind == "punch" ? new Vector3(Number("x", args, 0), Number("y", args, 0), 0)
			: new Vector3(Number("x", args, from.x), Number("y", args, from.y), from.z);
	}

	void Apply(float e)
	{
		if (kind == "move") transform.position = Vector3.Lerp(from, to, e);
		else if (kind == "scale") transform.localScale = Vector3.Lerp(from, to, e);
		else if (kind == "punch")
			transform.localScale = from + to * (float)(Math.Sin(e * Math.PI * 6) * (1 - e));
		else if (guiTexture != null)
		{
			Color c = guiTexture.color;
			c.a = from.x + (to.x - from.x) * e;
			guiTexture.color = c;
		}
	}

	float Ease(float t)
	{
		switch (kind == "punch" ? EaseType.linear : ease)
		{
			case EaseType.easeOutExpo: return 1f - (float)Math.Pow(2, -10 * t);
			case EaseType.easeOutBack: t -= 1; return t * t * (2.70158f * t + 1.70158f) + 1;
			case EaseType.easeInQuint: return t * t * t * t * t;
			default: return t;
		}
	}
}
