// Stand-in for the Unity engine's sound, animation, particle and rendering components and assets
// (namespace UnityEngine), not the engine itself: nothing is heard or drawn. Each keeps the state
// that the game's scripts change, so that the start can show it and tests can read it.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public float pitch { get; set; } = 1;

		/// <summary>The clip that PlayOneShot played last.</summary>
		public AudioClip lastOneShot { get; private set; }

		public void Play () => isPlaying = true;

		public void Stop () => isPlaying = false;

		public void PlayOneShot (AudioClip clip) => lastOneShot = clip;

		public override string ToString () => string.Format(CultureInfo.InvariantCulture, "AudioSource {0} pitch {1:F2}{2}",
			isPlaying ? "playing" : "stopped", pitch, lastOneShot ? " last one-shot " + lastOneShot.name : "");
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip faded to last.</summary>
		public string clipName { get; private set; }

		public void CrossFade (string animation, float fadeLength = 0.3f) => clipName = animation;

		public override string ToString () => "Animation " + clipName;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;

		public void Stop () => isPlaying = false;

		public override string ToString () => "ParticleSystem " + (isPlaying ? "playing" : "stopped");
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset (string name, Vector2 value) => offsets[name] = value;

		public Vector2 GetTextureOffset (string name) => offsets.TryGetValue(name, out Vector2 value) ? value : new Vector2();
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public Material material { get; } = new Material();

		public override string ToString () => "Renderer " + (enabled ? "shown" : "hidden") + " offset " + material.GetTextureOffset("_MainTex");
	}
}
