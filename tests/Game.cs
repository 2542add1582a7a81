using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, with PlayerPrefs in memory, and plays the lines a user
/// types; each call returns what the game printed on standard output meanwhile.
/// </summary>
public static class Game
{
	static readonly StringWriter output = new StringWriter();

	/// <summary>
	/// A fresh run: empty PlayerPrefs but for the given ints, the static flags as at launch.
	/// </summary>
	public static string Start(params (string key, int value)[] prefs)
	{
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		PlayerPrefs.DeleteAll();
		foreach ((string key, int value) in prefs)
		{
			PlayerPrefs.SetInt(key, value);
		}
		Constants.isGameOver = Constants.isLevelComplete = Constants.isSirenPlaying = false;
		Constants.isColorBught = Constants.isRimBought = Constants.isDecalBought = false;
		output.GetStringBuilder().Clear();
		Host.Start();
		return Take();
	}

	public static string Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Host.Run(line);
		}
		return Take();
	}

	static string Take()
	{
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	public static bool Shown(string name)
	{
		GameObject found = Host.Find(name);
		return found != null && found.activeInHierarchy;
	}

	public static string Text(string name)
	{
		return Host.Find(name).GetComponent<Text>().text;
	}

	public static string Material(string name)
	{
		return Host.Find(name).GetComponent<MeshRenderer>().material.name;
	}

	public static Vector3 Position(string name)
	{
		return Host.Find(name).transform.position;
	}

	public static bool Near(Vector3 a, Vector3 b)
	{
		return (a - b).magnitude < 0.01f;
	}

	public static int Count(string text, string part)
	{
		return text.Split(part).Length - 1;
	}
}
