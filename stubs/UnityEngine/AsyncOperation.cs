// Stand-in for the Unity engine's AsyncOperation: a background operation; here every one is done at once.
namespace UnityEngine
{
	public class AsyncOperation
	{
	}
}
