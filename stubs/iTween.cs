// Stand-in for the iTween library: no frames are drawn; each tween asked for is kept per target as text.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear }
	public enum LoopType { none }

	public static Dictionary<GameObject, List<string>> tweens = new Dictionary<GameObject, List<string>>();

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		// Real iTween logs an error and returns null for an odd argument count; here an odd count
		// throws instead.
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void RotateBy(GameObject target, Hashtable args)
	{
		Keep(target, "RotateBy", args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Keep(target, "FadeTo", args);
	}

	static void Keep(GameObject target, string method, Hashtable args)
	{
		List<string> pairs = new List<string>();
		foreach (DictionaryEntry entry in args)
		{
			pairs.Add(entry.Key + "=" + entry.Value);
		}
		pairs.Sort(StringComparer.Ordinal);
		if (!tweens.ContainsKey(target))
		{
			tweens[target] = new List<string>();
		}
		tweens[target].Add(method + " " + string.Join(" ", pairs));
	}
}
