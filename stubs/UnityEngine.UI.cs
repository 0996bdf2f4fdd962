// Stand-in for the Unity engine's UI components (namespace UnityEngine.UI), not the engine itself:
// nothing is drawn; each keeps the state that the game's scripts set.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }

		public override string ToString () => "Image " + (enabled ? "shown" : "hidden") + (sprite ? " " + sprite.name : "");
	}

	public class Text : Behaviour
	{
		public string text { get; set; }

		public override string ToString () => "Text " + text;
	}
}
