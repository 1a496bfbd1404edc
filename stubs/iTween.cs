// Stand-in for the iTween tween plug-in: real tweens of a transform over game time, each one a
// behaviour on the tweened object. MoveTo, MoveBy, ScaleTo, RotateTo (degrees) and PunchScale take
// time (1 s when none is given) or speed, delay, an ease type and a loop type; a new tween of the
// same kind on an object replaces the running one. The curves are written from their definitions.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutExpo, easeInOutExpo, easeOutBack, easeOutElastic, easeOutBounce }

	/// <summary>none ends on the target, loop starts again, pingPong goes there and back for ever.</summary>
	public enum LoopType { none, loop, pingPong }

	private enum Kind { Move, Scale, Rotate, Punch }

	private Kind kind;
	private bool isLocal;
	private Vector3 from;
	private Vector3 to;
	private float time;
	private float delay;
	private EaseType easeType;
	private LoopType loopType;
	private int startFrame;

	/// <summary>Pairs of key and value; the keys are read in any case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args, false); }

	public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }

	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, Kind.Move, args, true); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args, false); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args, false); }

	/// <summary>Shakes the scale by x, y and z around where it is and settles back to it within the time, once.</summary>
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, Kind.Punch, args, true); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			Destroy(tween);
	}

	private static void Launch(GameObject target, Kind kind, Hashtable args, bool relative)
	{
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.kind == kind)
				Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.isLocal = args.Contains("islocal") && (bool)args["islocal"];
		tween.from = tween.Current;
		Vector3 goal = args.Contains("position") ? (Vector3)args["position"] : relative ? Vector3.zero : tween.from;
		goal = new Vector3(Number(args, "x", goal.x), Number(args, "y", goal.y), Number(args, "z", goal.z));
		tween.to = kind == Kind.Move && relative ? tween.from + goal : goal;
		float speed = Number(args, "speed", 0f);
		tween.time = speed > 0f && kind != Kind.Punch ? (tween.to - tween.from).magnitude / speed : Number(args, "time", 1f);
		tween.delay = Number(args, "delay", 0f);
		tween.easeType = Read(args, "easetype", EaseType.easeOutExpo);
		tween.loopType = kind == Kind.Punch ? LoopType.none : Read(args, "looptype", LoopType.none);
		tween.startFrame = Engine.frame;
	}

	private Vector3 Current
	{
		get
		{
			if (kind == Kind.Move)
				return isLocal ? transform.localPosition : transform.position;
			return kind == Kind.Rotate ? transform.localEulerAngles : transform.localScale;
		}
		set
		{
			if (kind == Kind.Move && isLocal)
				transform.localPosition = value;
			else if (kind == Kind.Move)
				transform.position = value;
			else if (kind == Kind.Rotate)
				transform.localEulerAngles = value;
			else
				transform.localScale = value;
		}
	}

	void Update()
	{
		float t = ((Engine.frame - startFrame) * Time.deltaTime - delay) / time;
		if (t < 0f)
			return;
		if (loopType == LoopType.none && t >= 1f)
		{
			Current = kind == Kind.Punch ? from : to;
			Destroy(this);
			return;
		}
		if (loopType == LoopType.loop)
			t %= 1f;
		else if (loopType == LoopType.pingPong)
			t = 1f - Math.Abs(t % 2f - 1f);
		if (kind == Kind.Punch)
			Current = from + to * ((float)Math.Sin(t * 4 * Math.PI) * (1f - t));
		else
			Current = from + (to - from) * Ease(easeType, t);
	}

	private static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.linear:
				return t;
			case EaseType.easeInOutExpo:
				if (t <= 0f || t >= 1f)
					return t <= 0f ? 0f : 1f;
				return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2;
			case EaseType.easeOutBack:
				const float overshoot = 1.70158f;
				float u = t - 1f;
				return 1f + (overshoot + 1f) * u * u * u + overshoot * u * u;
			case EaseType.easeOutElastic:
				if (t <= 0f || t >= 1f)
					return t <= 0f ? 0f : 1f;
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
			case EaseType.easeOutBounce:
				return Bounce(t);
			default:
				return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
		}
	}

	private static float Bounce(float t)
	{
		const float n = 7.5625f;
		const float d = 2.75f;
		if (t < 1f / d)
			return n * t * t;
		float step = t < 2f / d ? 1.5f : t < 2.5f / d ? 2.25f : 2.625f;
		float top = t < 2f / d ? 0.75f : t < 2.5f / d ? 0.9375f : 0.984375f;
		t -= step / d;
		return n * t * t + top;
	}

	private static float Number(Hashtable args, string key, float fallback)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key], CultureInfo.InvariantCulture) : fallback;
	}

	private static T Read<T>(Hashtable args, string key, T fallback) where T : struct, Enum
	{
		if (!args.Contains(key))
			return fallback;
		return args[key] is string name ? Enum.Parse<T>(name, true) : (T)args[key];
	}
}
