using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, with its prefs in memory, and drives it with the start's
/// commands; what the game writes is kept, and a script's exception fails the test. The race's touch
/// buttons, which this code does not hold, start released.
/// </summary>
static class Game
{
	public static StringWriter output;
	public static StringWriter log;

	public static void Start (params string[] commands)
	{
		Console.SetOut(output = new StringWriter());
		Console.SetError(log = new StringWriter());
		Player.turbo = Player.jump = Player.turning_left = Player.turning_right = false;
		Controller.controls = 0;
		Host.Start(null);
		Run(commands);
	}

	/// <summary>Boots, opens the race and lets its scripts start.</summary>
	public static void Race (params string[] commands)
	{
		Start("wait 4.1", "load GamePlay", "wait 0.02");
		Run(commands);
	}

	public static void Run (params string[] commands)
	{
		foreach (string command in commands) Host.Run(command);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	public static T Get<T> (string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	public static Vector3 Position (string name) => GameObject.Find(name).transform.position;
}
