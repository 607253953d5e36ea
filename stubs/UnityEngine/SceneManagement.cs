// Stand-in for the Unity engine (UnityEngine.SceneManagement): the game only names this namespace in
// `using` lines, so it holds one internal placeholder. Not Unity's code.
namespace UnityEngine.SceneManagement
{
	internal static class NamespacePlaceholder
	{
	}
}
