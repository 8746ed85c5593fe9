// Stand-in for the Unity engine's Debug: log calls reach Application.logMessageReceived; nothing is printed.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message)
		{
			Application.Log (Text (message), LogType.Log);
		}

		public static void LogError (object message)
		{
			Application.Log (Text (message), LogType.Error);
		}

		private static string Text (object message)
		{
			return message == null ? "Null" : message.ToString ();
		}
	}
}
