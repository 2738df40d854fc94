// Replacement for the iTween plug-in, which no registry serves: only Hash and ValueTo, written from their callers
// in Button.cs and ExTween.cs. A tween is a component on its target that the stand-in engine runs each frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Hashtable args;
	private float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	private void Update()
	{
		elapsed += Time.deltaTime;
		float delay = args.ContainsKey("delay") ? (float)args["delay"] : 0;
		if (elapsed < delay)
			return;
		float t = Math.Min(1, (elapsed - delay) / (float)args["time"]);
		float from = (float)args["from"], to = (float)args["to"];
		float value = t < 1 ? from + (to - from) * ease((string)args["easetype"], t) : to;
		if (args["onupdate"] is Action<object>)
			((Action<object>)args["onupdate"])(value);
		else if (args["onupdate"] is string)
			gameObject.SendMessage((string)args["onupdate"], value);
		if (t < 1)
			return;
		if (args["oncomplete"] is string)
			gameObject.SendMessage((string)args["oncomplete"]);
		Destroy(this);
	}

	private static float ease(string type, float t)
	{
		switch (type.ToLowerInvariant())
		{
			case "easeoutquad":
				return 1 - (1 - t) * (1 - t);
			case "easeoutquart":
				return 1 - (1 - t) * (1 - t) * (1 - t) * (1 - t);
			case "easeoutbounce":
				if (t < 1 / 2.75f)
					return 7.5625f * t * t;
				if (t < 2 / 2.75f)
					return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
				if (t < 2.5f / 2.75f)
					return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
				return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
			default:
				return t;
		}
	}
}
