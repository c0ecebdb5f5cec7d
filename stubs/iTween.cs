// Stand-in for the iTween tweening library. After "delay" seconds, MoveTo moves the position's "x"
// or "y" to that value over "time" seconds, and FadeTo fades the GUITexture colour's alpha to
// "alpha". It runs on scaled time; easing and the other keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	float from, elapsed;
	bool running;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { target.AddComponent<iTween>().args = args; }
	public static void FadeTo(GameObject target, Hashtable args) { target.AddComponent<iTween>().args = args; }

	float Number(string key) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0; }
	string Key { get { return args.ContainsKey("alpha") ? "alpha" : args.ContainsKey("x") ? "x" : "y"; } }

	float Value
	{
		get { return Key == "alpha" ? guiTexture.color.a : Key == "x" ? transform.position.x : transform.position.y; }
		set
		{
			Vector3 p = transform.position;
			if (Key == "alpha")
				guiTexture.color.a = value;
			else
				transform.position = Key == "x" ? new Vector3(value, p.y, p.z) : new Vector3(p.x, value, p.z);
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < Number("delay"))
			return;
		if (!running)
		{
			running = true;
			from = Value;
		}
		float t = Number("time") > 0 ? Math.Min(1, (elapsed - Number("delay")) / Number("time")) : 1;
		Value = from + (Number(Key) - from) * t;
		if (t >= 1)
			gameObject.components.Remove(this);
	}
}
