using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The start's part of the engine: it opens the saved prefs, builds the boot scene and carries out the
/// commands, one a line. A command that acts on the game (send, key, load, spawn) takes one frame.
/// </summary>
public static class Host
{
	public const double Frame = 0.02;

	/// <summary>Keeps the prefs in this file (null: in memory only) and builds the boot scene.</summary>
	public static void Start (string prefs)
	{
		Engine.Reset();
		PlayerPrefs.Open(prefs);
		Engine.sceneBuilder = Scenes.Build;
		Engine.Load("Boot");
	}

	public static void Run (string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		switch (word[0])
		{
			case "wait":
				for (int frames = (int)Math.Round(Number(word[1]) / Frame); frames > 0 && !Engine.quit; frames--) Engine.Step(Frame);
				return;
			case "send":
				GameObject target = GameObject.Find(word[1]);
				if (!target) throw new ArgumentException("no live object " + word[1]);
				target.SendMessage(word[2]);
				break;
			case "key":
				Input.PressKey(Enum.Parse<KeyCode>(word[1]));
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(word[1]), 0, 0);
				return;
			case "mouse":
				Input.SetAxis("Mouse X", Number(word[1]));
				return;
			case "set":
				FieldInfo field = Field(word[1], out object owner);
				field.SetValue(owner, Convert.ChangeType(word[2], field.FieldType, CultureInfo.InvariantCulture));
				return;
			case "get":
				Console.WriteLine(word[1] + " " + Convert.ToString(Field(word[1], out owner).GetValue(owner), CultureInfo.InvariantCulture));
				return;
			case "load":
				Application.LoadLevel(word[1]);
				break;
			case "spawn":
				Object.Instantiate(Scenes.prefabs[word[1]]);
				break;
			case "show":
				foreach (GameObject obj in Engine.live) Console.WriteLine(Describe(obj));
				return;
			default:
				throw new ArgumentException("unknown command " + word[0]);
		}
		Engine.Step(Frame);
	}

	/// <summary>Name, position, and the state of each component.</summary>
	public static string Describe (GameObject obj)
	{
		Vector3 angles = obj.transform.rotation.eulerAngles;
		return obj.name + " " + obj.transform.position + (angles.x == 0 && angles.y == 0 && angles.z == 0 ? "" : " rotation " + angles)
			+ (obj.activeSelf ? "" : " inactive") + ": " + string.Join(", ", obj.GetComponents<Component>().Where(component => !(component is Transform)));
	}

	static float Number (string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>A static field, or an instance field with the owner: the first live script of that class.</summary>
	static FieldInfo Field (string name, out object owner)
	{
		string[] part = name.Split('.');
		Type type = typeof(Controller).Assembly.GetType(part[0]);
		FieldInfo field = type?.GetField(part[part.Length - 1], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
		if (field == null) throw new ArgumentException("no field " + name);
		owner = field.IsStatic ? null : Engine.live.Select(obj => obj.GetComponent(type)).FirstOrDefault(script => script)
			?? throw new ArgumentException("no live " + part[0]);
		return field;
	}
}
