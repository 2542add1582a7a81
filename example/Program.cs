using System;
using UnityEngine;

/// <summary>
/// Starts the game with its PlayerPrefs in playerprefs.txt, then plays the commands typed on
/// standard input until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Engine.UsePrefsFile("playerprefs.txt");
		Host.Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Host.Run(line);
		}
	}
}
