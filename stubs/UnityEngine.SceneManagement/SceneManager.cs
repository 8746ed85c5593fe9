// Stand-in for the Unity engine's SceneManager: empty; it exists so that `using UnityEngine.SceneManagement;` compiles.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
