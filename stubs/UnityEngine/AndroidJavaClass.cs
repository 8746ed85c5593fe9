// Stand-in for the Unity engine's AndroidJavaClass: static Java calls are recorded instead of made.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		// "class.field" for GetStatic, "class.method(arguments)" for CallStatic, in call order.
		public static readonly List<string> calls = new List<string> ();

		public AndroidJavaClass (string className) : base (className)
		{
		}

		// An AndroidJavaObject named "class.field" (the scripts only read AndroidJavaObject fields).
		public T GetStatic<T> (string fieldName)
		{
			string field = className + "." + fieldName;
			calls.Add (field);
			return (T)(object)new AndroidJavaObject (field);
		}

		public void CallStatic (string methodName, params object[] args)
		{
			calls.Add (className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}
	}
}
