// Stand-in for the Unity engine (namespace UnityEngine), not the engine itself: objects, components,
// the scripts' lifecycle, coroutines, messages and scenes, with only the members that the game's
// scripts call. Engine is the host's side of it: what the start calls to build scenes and step frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>A missing or destroyed object tests false.</summary>
		public static implicit operator bool (Object obj) => obj != null && !obj.destroyed;

		/// <summary>Copies the object with its children and its scripts' field values, as NAME(Clone) at the
		/// original's world position, and wakes the copy.</summary>
		public static GameObject Instantiate (GameObject original) => Engine.Instantiate(original);

		/// <summary>Removes the object and its children at the end of the frame.</summary>
		public static void Destroy (Object obj)
		{
			if (obj is GameObject gameObject) Engine.doomed.Add(gameObject);
		}

		public static void DontDestroyOnLoad (Object target) => ((GameObject)target).kept = true;

		public override string ToString () => GetType().Name;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>A new object in the scene; a RectTransform among the types takes the Transform's place.</summary>
		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			Engine.objects.Add(this);
			foreach (Type type in components.Where(type => type != typeof(RectTransform))) AddComponent(type);
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Awake(component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();

		public Component GetComponent (Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T[] GetComponents<T> () where T : Component => components.OfType<T>().ToArray();

		public void SetActive (bool value) => activeSelf = value;

		/// <summary>Finds a live, active object by name.</summary>
		public static GameObject Find (string name) => Engine.objects.FirstOrDefault(obj => obj.name == name && obj.activeInHierarchy);

		/// <summary>Calls the method on every script of the object; one that returns IEnumerator runs as a
		/// coroutine.</summary>
		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				received |= Engine.Call(script, methodName);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
			}
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();

		internal Component Copy () => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield.</summary>
		public void StartCoroutine (IEnumerator routine) => Engine.Advance(new Engine.Routine { owner = this, body = routine });

		/// <summary>Writes to standard error, like the engine's log.</summary>
		public static void print (object message) => Console.Error.WriteLine(message);
	}

	/// <summary>Positions are world positions: the parent's plus the local offset. Rotations are kept as
	/// given and not applied to positions.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; }

		public Quaternion rotation { get => localRotation; set => localRotation = value; }

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public void Rotate (Vector3 eulers) => localRotation = Quaternion.Euler(localRotation.eulerAngles + eulers);
	}

	public class RectTransform : Transform
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>The host's side of the stand-in: the live objects, the frame loop and the scenes.</summary>
	public static class Engine
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal double resumeAt;
			internal int frame;
		}

		const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static List<Component> sleeping;
		static double time;
		static int frame;
		internal static string levelToLoad;

		/// <summary>Builds the named scene's objects; Load calls it.</summary>
		public static Action<string> sceneBuilder;

		/// <summary>Set by Application.Quit.</summary>
		public static bool quit { get; internal set; }

		/// <summary>Every object in the scene, active or not; prefabs are not in it.</summary>
		public static IEnumerable<GameObject> live => objects;

		/// <summary>Forgets every object, routine and input, for a fresh start.</summary>
		public static void Reset ()
		{
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			Input.Reset();
			Time.timeScale = 1;
			levelToLoad = null;
			quit = false;
		}

		/// <summary>Removes every object not kept and builds the named scene; its scripts wake once it is
		/// whole, as a scene's do when it loads.</summary>
		public static void Load (string scene)
		{
			foreach (GameObject obj in objects.ToList())
			{
				if (!Root(obj).kept) Remove(obj);
			}
			sleeping = new List<Component>();
			sceneBuilder(scene);
			List<Component> waking = sleeping;
			sleeping = null;
			foreach (Component component in waking.Where(component => objects.Contains(component.gameObject))) Awake(component);
		}

		/// <summary>Takes the object and its children out of the scene, as a template for Instantiate: not
		/// found, not updated, not woken. Call it while the scene is built.</summary>
		public static GameObject Prefab (GameObject obj)
		{
			objects.Remove(obj);
			foreach (Transform child in obj.transform.children) Prefab(child.gameObject);
			return obj;
		}

		/// <summary>One frame: Start where due, Update, the coroutines that are due, then the end of the
		/// frame's removals and level load.</summary>
		public static void Step (double seconds)
		{
			frame++;
			Time.deltaTime = (float)(seconds * Time.timeScale);
			time += seconds * Time.timeScale;
			foreach (MonoBehaviour script in Scripts().Where(script => !script.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in Scripts().Where(script => script.started)) Call(script, "Update");
			foreach (Routine routine in routines.ToList())
			{
				if (routines.Contains(routine) && routine.frame < frame && time >= routine.resumeAt - 1e-5) Advance(routine);
			}
			foreach (GameObject obj in doomed) Remove(obj);
			doomed.Clear();
			Input.EndFrame();
			if (levelToLoad == null) return;
			string level = levelToLoad;
			levelToLoad = null;
			Load(level);
		}

		static List<MonoBehaviour> Scripts () => objects.Where(obj => obj.activeInHierarchy)
			.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).Where(script => script.enabled).ToList();

		static GameObject Root (GameObject obj) => obj.transform.parent == null ? obj : Root(obj.transform.parent.gameObject);

		static void Remove (GameObject obj)
		{
			obj.destroyed = true;
			objects.Remove(obj);
			obj.transform.parent?.children.Remove(obj.transform);
			foreach (Transform child in obj.transform.children.ToList()) Remove(child.gameObject);
			routines.RemoveAll(routine => routine.owner.gameObject == obj);
		}

		internal static void Awake (Component component)
		{
			if (sleeping != null) sleeping.Add(component);
			else if (component is MonoBehaviour script) Call(script, "Awake");
		}

		/// <summary>Calls a script's method by name, as the engine does; an IEnumerator result runs as a
		/// coroutine and an exception is logged. False when the script has no such method.</summary>
		internal static bool Call (MonoBehaviour script, string methodName)
		{
			MethodInfo method = script.GetType().GetMethod(methodName, Methods, null, Type.EmptyTypes, null);
			if (method == null) return false;
			try
			{
				if (method.Invoke(script, null) is IEnumerator routine) script.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
			return true;
		}

		internal static void Advance (Routine routine)
		{
			bool running;
			try
			{
				running = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				running = false;
			}
			routines.Remove(routine);
			if (!running) return;
			routine.frame = frame;
			routine.resumeAt = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add(routine);
		}

		internal static GameObject Instantiate (GameObject original)
		{
			List<Component> waking = sleeping ?? new List<Component>();
			GameObject copy = Copy(original, null, waking);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = original.transform.position;
			if (sleeping == null) foreach (Component component in waking) Awake(component);
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent, List<Component> waking)
		{
			GameObject copy = original.transform is RectTransform ? new GameObject(original.name, typeof(RectTransform)) : new GameObject(original.name);
			copy.SetActive(original.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (Component component in original.components.Where(component => !(component is Transform)))
			{
				Component clone = component.Copy();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script) script.started = false;
				copy.components.Add(clone);
				waking.Add(clone);
			}
			foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform, waking);
			return copy;
		}
	}
}
