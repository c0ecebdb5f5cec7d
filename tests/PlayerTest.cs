using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the game through the player's own commands and scenes, from a fresh start of the app, and
/// keeps what it logs.
/// </summary>
public abstract class PlayerTest
{
	protected StringWriter log = new StringWriter();

	protected PlayerTest()
	{
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		Levelcomplete.islevelcomplete = false;
	}

	protected void Run(params string[] lines)
	{
		foreach (string line in lines)
			Player.Run(line);
	}

	protected static float X(string name)
	{
		return GameObject.Find(name).transform.position.x;
	}

	protected int Logged(string text)
	{
		return log.ToString().Split('\n').Count(line => line.Contains(text));
	}
}
