using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, with its prefs in memory, and drives it with the start's
/// commands; what the game writes is kept, and a script's exception fails the test.
/// </summary>
static class Game
{
	public static StringWriter output;
	static StringWriter log;

	public static void Start (params string[] commands)
	{
		Console.SetOut(output = new StringWriter());
		Console.SetError(log = new StringWriter());
		Host.Start(null);
		Run(commands);
	}

	public static void Run (params string[] commands)
	{
		foreach (string command in commands) Host.Run(command);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	public static T Get<T> (string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}
