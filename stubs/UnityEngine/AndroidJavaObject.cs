// Stand-in for the Unity engine's AndroidJavaObject: a Java object handle; there is no Java here, it only has a name.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal readonly string className;

		internal AndroidJavaObject (string className)
		{
			this.className = className;
		}

		public override string ToString ()
		{
			return className;
		}
	}
}
