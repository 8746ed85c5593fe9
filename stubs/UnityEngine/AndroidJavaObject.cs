// Stand-in for the Unity engine's AndroidJavaObject: a Java object handle; there is no Java here, it only has a name.
namespace UnityEngine
{
	public class AndroidJavaObject : System.IDisposable
	{
		internal readonly string className;

		internal AndroidJavaObject (string className)
		{
			this.className = className;
		}

		// There is no Java reference to release.
		public void Dispose ()
		{
		}

		public override string ToString ()
		{
			return className;
		}
	}
}
