// Stand-in for the iTween tween library (not its code): each call adds an iTween component that
// the frames run. It waits out "delay", eases over "time" (1 s when absent), lands exactly on the
// end value, sends "oncomplete" to "oncompletetarget" (the tweened object when absent) and
// removes itself. Keys: x/y/z for moves and scales, a for fades of the SpriteRenderer's alpha,
// islocal, easetype (easeOutExpo when absent). The From calls jump to the given value at once and
// tween back.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeOutExpo,
		easeInOutSine,
		easeInOutQuint,
		easeOutBounce
	}

	Hashtable args;
	string kind;
	bool islocal;
	bool running;
	float elapsed;
	Vector3 start;
	Vector3 end;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "move", false);
	}

	public static void MoveFrom (GameObject target, Hashtable args)
	{
		Launch (target, args, "move", true);
	}

	public static void ScaleFrom (GameObject target, Hashtable args)
	{
		Launch (target, args, "scale", true);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "fade", false);
	}

	public static void FadeFrom (GameObject target, Hashtable args)
	{
		Launch (target, args, "fade", true);
	}

	static void Launch (GameObject target, Hashtable args, string kind, bool from)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.kind = kind;
		tween.islocal = args.ContainsKey ("islocal") && (bool)args ["islocal"];
		if (from) {
			tween.end = tween.Read ();
			tween.start = tween.Given (tween.end);
			tween.Write (tween.start);
			tween.running = true;
		}
	}

	float Number (string key, float absent)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : absent;
	}

	// The current value; a fade keeps its alpha in x.
	Vector3 Read ()
	{
		if (kind == "scale") {
			return transform.localScale;
		}
		if (kind == "fade") {
			return new Vector3 (GetComponent<SpriteRenderer> ().color.a, 0f, 0f);
		}
		return islocal ? transform.localPosition : transform.position;
	}

	void Write (Vector3 value)
	{
		if (kind == "scale") {
			transform.localScale = value;
		} else if (kind == "fade") {
			SpriteRenderer sprite = GetComponent<SpriteRenderer> ();
			Color color = sprite.color;
			color.a = value.x;
			sprite.color = color;
		} else if (islocal) {
			transform.localPosition = value;
		} else {
			transform.position = value;
		}
	}

	// The value with the axes that the arguments give put in.
	Vector3 Given (Vector3 value)
	{
		if (kind == "fade") {
			return new Vector3 (Number ("a", value.x), 0f, 0f);
		}
		return new Vector3 (Number ("x", value.x), Number ("y", value.y), Number ("z", value.z));
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float delay = Number ("delay", 0f);
		if (elapsed < delay) {
			return;
		}
		if (!running) {
			start = Read ();
			end = Given (start);
			running = true;
		}
		float time = Number ("time", 1f);
		float t = time > 0f ? Math.Min (1f, (elapsed - delay) / time) : 1f;
		Write (t < 1f ? start + (end - start) * Ease (t) : end);
		if (t >= 1f) {
			if (args.ContainsKey ("oncomplete")) {
				GameObject receiver = args.ContainsKey ("oncompletetarget") ? (GameObject)args ["oncompletetarget"] : gameObject;
				receiver.SendMessage ((string)args ["oncomplete"]);
			}
			Destroy (this);
		}
	}

	float Ease (float t)
	{
		EaseType ease = args.ContainsKey ("easetype") ? (EaseType)args ["easetype"] : EaseType.easeOutExpo;
		switch (ease) {
		case EaseType.easeInOutSine:
			return (float)(-0.5 * (Math.Cos (Math.PI * t) - 1.0));
		case EaseType.easeInOutQuint:
			return t < 0.5f ? 16f * t * t * t * t * t : 1f - (float)Math.Pow (-2.0 * t + 2.0, 5.0) / 2f;
		case EaseType.easeOutBounce:
			return Bounce (t);
		default:
			return 1f - (float)Math.Pow (2.0, -10.0 * t);
		}
	}

	static float Bounce (float t)
	{
		if (t < 1f / 2.75f) {
			return 7.5625f * t * t;
		}
		if (t < 2f / 2.75f) {
			t -= 1.5f / 2.75f;
			return 7.5625f * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f) {
			t -= 2.25f / 2.75f;
			return 7.5625f * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
