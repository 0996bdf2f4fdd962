// Stand-in for two of the Unity engine's namespaces, UnityEngine.SocialPlatforms and UnityScript.Lang:
// the scripts import them and call nothing in them, so each holds only a marker that lets the import
// compile.
namespace UnityEngine.SocialPlatforms
{
	internal static class Imported
	{
	}
}

namespace UnityScript.Lang
{
	internal static class Imported
	{
	}
}
