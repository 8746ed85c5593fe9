// Stand-in for the Unity engine's UnityWebRequest: empty; it exists so that `using UnityEngine.Networking;` compiles.
namespace UnityEngine.Networking
{
	public static class UnityWebRequest
	{
	}
}
