// Stand-in for the rating prompt plug-in and Prime31's Utils: both log what they are given.
using System;
using System.Collections;
using UnityEngine;

public class RateMe
{
	public static void askToRate(string appId, string title, string message, string yes, string no, Action<bool> answered)
	{
		Debug.Log("Rate prompt for " + appId + ": " + title + " " + message + " [" + yes + "] [" + no + "]");
	}
}

namespace Prime31
{
	public class Utils
	{
		public static void logObject(object obj)
		{
			if (!(obj is IEnumerable))
				Debug.Log(obj);
			else
				foreach (object item in (IEnumerable)obj)
					Debug.Log(item);
		}
	}
}
