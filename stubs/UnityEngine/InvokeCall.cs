// Stand-in for the Unity engine's pending MonoBehaviour.Invoke: which method of which script is due when.
namespace UnityEngine
{
	internal sealed class InvokeCall
	{
		internal readonly MonoBehaviour owner;

		internal readonly string methodName;

		internal readonly double time;

		internal InvokeCall (MonoBehaviour owner, string methodName, double time)
		{
			this.owner = owner;
			this.methodName = methodName;
			this.time = time;
		}
	}
}
