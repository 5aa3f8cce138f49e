// Stand-in for the iTween tweening library: a small working replacement with the calls src/ makes.
// MoveTo and ValueTo tween linearly over frames (easing is not modelled) and call the named
// onupdate/oncomplete methods on their target objects.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool move;
	Vector3 fromPosition, toPosition;
	float fromValue, toValue, time, delay, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Moves target to the x, y and z given (a missing axis keeps its value).</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = Begin(target, args);
		tween.move = true;
		Vector3 p = target.transform.position;
		tween.fromPosition = p;
		tween.toPosition = new Vector3(Number(args, "x", p.x), Number(args, "y", p.y), Number(args, "z", p.z));
	}

	/// <summary>Calls onupdate with values going from "from" to "to".</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween tween = Begin(target, args);
		tween.fromValue = Number(args, "from", 0f);
		tween.toValue = Number(args, "to", 0f);
	}

	static iTween Begin(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
		tween.time = Number(args, "time", 1f);
		tween.delay = Number(args, "delay", 0f);
		return tween;
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = time <= 0f ? 1f : Mathf.Clamp01((elapsed - delay) / time);
		if (move) transform.position = Vector3.Lerp(fromPosition, toPosition, t);
		else Callback("onupdate", Mathf.Lerp(fromValue, toValue, t));
		if (t < 1f) return;
		Destroy(this);
		Callback("oncomplete", null);
	}

	void Callback(string key, object value)
	{
		if (!(args[key] is string method)) return;
		GameObject target = args[key + "target"] as GameObject ?? gameObject;
		Engine.Send(target, method, value);
	}
}
