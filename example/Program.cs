using System;
using System.Globalization;
using UnityEngine;

// The start: builds the boot scene and runs the game at 50 frames a second of game time, reading
// commands from standard input until it ends or the game quits. Prefs are kept in PlayerPrefs.txt.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Host.Start("PlayerPrefs.txt");
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	try
	{
		Host.Run(line);
	}
	catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is System.Collections.Generic.KeyNotFoundException || e is InvalidCastException)
	{
		Console.WriteLine("error: " + e.Message);
	}
}
