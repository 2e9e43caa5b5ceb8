// Stand-in for iTween: tweens run by an iTween component on the object over game time; onupdate/oncomplete sent by SendMessage.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Arguments by name (any case): position or x/y/z, rotation (x/y/z), scale, amount, from/to,
/// islocal, time (1 s if not given; speed instead gives units a second), easetype. Each frame the
/// value is applied and onupdate sent (for ValueTo with the value); at the end the final value is
/// set, the component removed and oncomplete sent with oncompleteparams. Messages go to the
/// *target GameObject if given, else to the tweened object. A new tween of the same kind on an
/// object replaces the running one.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutBounce, easeInOutExpo }
	public enum LoopType { none }

	static readonly System.Random random = new System.Random();

	Hashtable mArgs;
	string mType;
	float mTime, mRunning;
	bool mStarted, mLocal;
	Vector3 mFrom, mTo;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(args.Length / 2);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate"); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value"); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, "shake"); }
	public static void ShakePosition(GameObject target, Vector3 amount, float time) { ShakePosition(target, Hash("amount", amount, "time", time)); }

	/// <summary>Sets the object's scale to the one given at once, and tweens it back.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		args = Clean(args);
		Vector3 current = target.transform.localScale;
		target.transform.localScale = Axes(args, "scale", current);
		args["scale"] = current;
		Launch(target, args, "scale");
	}

	/// <summary>Keys in lower case, numbers as floats.</summary>
	static Hashtable Clean(Hashtable args)
	{
		Hashtable clean = new Hashtable(args.Count);
		foreach (DictionaryEntry e in args)
		{
			object v = e.Value;
			if (v is int || v is double || v is long) v = Convert.ToSingle(v);
			clean[e.Key.ToString().ToLowerInvariant()] = v;
		}
		return clean;
	}

	static void Launch(GameObject target, Hashtable args, string type)
	{
		if (target == null) return;
		foreach (iTween old in target.GetComponents<iTween>())
			if (old.mType == type && type != "value") Destroy(old);
		iTween tween = target.AddComponent<iTween>();
		tween.mArgs = Clean(args);
		tween.mType = type;
		tween.mLocal = tween.mArgs["islocal"] is bool && (bool)tween.mArgs["islocal"];
	}

	/// <summary>A vector from key (a Vector3), with the x, y or z keys overriding its axes.</summary>
	static Vector3 Axes(Hashtable args, string key, Vector3 v)
	{
		if (args[key] is Vector3) v = (Vector3)args[key];
		if (args["x"] is float) v.x = (float)args["x"];
		if (args["y"] is float) v.y = (float)args["y"];
		if (args["z"] is float) v.z = (float)args["z"];
		return v;
	}

	void Begin()
	{
		mStarted = true;
		switch (mType)
		{
			case "move":
				mFrom = mLocal ? transform.localPosition : transform.position;
				mTo = Axes(mArgs, "position", mFrom);
				break;
			case "rotate":
				mFrom = mLocal ? transform.localEulerAngles : transform.rotation.eulerAngles;
				mTo = Axes(mArgs, "rotation", mFrom);
				// The short way round, as iTween does.
				mTo = new Vector3(mFrom.x + Turn(mFrom.x, mTo.x), mFrom.y + Turn(mFrom.y, mTo.y), mFrom.z + Turn(mFrom.z, mTo.z));
				break;
			case "scale":
				mFrom = transform.localScale;
				mTo = Axes(mArgs, "scale", mFrom);
				break;
			case "value":
				mFrom = new Vector3(mArgs["from"] is float ? (float)mArgs["from"] : 0f, 0f, 0f);
				mTo = new Vector3(mArgs["to"] is float ? (float)mArgs["to"] : 0f, 0f, 0f);
				break;
			case "shake":
				mFrom = mLocal ? transform.localPosition : transform.position;
				mTo = mArgs["amount"] is Vector3 ? (Vector3)mArgs["amount"] : Vector3.zero;
				break;
		}
		mTime = mArgs["time"] is float ? (float)mArgs["time"] : 1f;
		if (mType == "move" && mArgs["speed"] is float && (float)mArgs["speed"] > 0f)
			mTime = (mTo - mFrom).magnitude / (float)mArgs["speed"];
	}

	/// <summary>The turn from one angle to another, in -180..180 degrees.</summary>
	static float Turn(float from, float to)
	{
		float d = (to - from) % 360f;
		if (d > 180f) d -= 360f;
		if (d < -180f) d += 360f;
		return d;
	}

	void Update()
	{
		if (mArgs == null)
		{
			Destroy(this);
			return;
		}
		if (!mStarted) Begin();
		mRunning += Time.deltaTime;
		if (mRunning < mTime)
		{
			float t = mRunning / mTime;
			Apply(mType == "shake" ? t : Ease(t), false);
			if (mType != "value") CallBack(mArgs, "onupdate", mArgs["onupdateparams"]);
			return;
		}
		Apply(1f, true);
		Destroy(this);
		Hashtable args = mArgs;
		mArgs = null;
		CallBack(args, "oncomplete", args["oncompleteparams"]);
	}

	void Apply(float t, bool end)
	{
		Vector3 v = mFrom + (mTo - mFrom) * t;
		switch (mType)
		{
			case "move": SetPosition(v); break;
			case "rotate":
				if (mLocal) transform.localEulerAngles = v;
				else transform.rotation = Quaternion.Euler(v.x, v.y, v.z);
				break;
			case "scale": transform.localScale = v; break;
			case "value": CallBack(mArgs, "onupdate", v.x); break;
			case "shake":
				float left = end ? 0f : 1f - t;
				SetPosition(mFrom + new Vector3(Shake(mTo.x) * left, Shake(mTo.y) * left, Shake(mTo.z) * left));
				break;
		}
	}

	void SetPosition(Vector3 p)
	{
		if (mLocal) transform.localPosition = p;
		else transform.position = p;
	}

	static float Shake(float amount) { return (float)(random.NextDouble() * 2.0 - 1.0) * amount; }

	float Ease(float t)
	{
		object ease = mArgs["easetype"];
		if (ease is string) ease = Enum.Parse(typeof(EaseType), (string)ease, true);
		if (!(ease is EaseType)) return 1f - Mathf.Pow(2f, -10f * t);
		switch ((EaseType)ease)
		{
			case EaseType.easeInOutExpo:
				return t < 0.5f ? 0.5f * Mathf.Pow(2f, 10f * (2f * t - 1f)) : 0.5f * (2f - Mathf.Pow(2f, -10f * (2f * t - 1f)));
			case EaseType.easeInOutBounce:
				return t < 0.5f ? 0.5f * (1f - BounceOut(1f - 2f * t)) : 0.5f * BounceOut(2f * t - 1f) + 0.5f;
			default:
				return t;
		}
	}

	static float BounceOut(float t)
	{
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}

	/// <summary>Sends the message named by key to the key + "target" object, else to this one.</summary>
	void CallBack(Hashtable args, string key, object value)
	{
		string method = args[key] as string;
		if (string.IsNullOrEmpty(method)) return;
		GameObject target = args[key + "target"] as GameObject;
		if (target == null) target = gameObject;
		target.SendMessage(method, value);
	}
}
