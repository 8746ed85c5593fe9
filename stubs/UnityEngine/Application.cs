// Stand-in for the Unity engine's Application: quitting and opening URLs are recorded; log messages go to listeners.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static event LogCallback logMessageReceived;

		// Every URL passed to OpenURL, in order.
		public static List<string> openedURLs = new List<string> ();

		// True once Quit was called.
		public static bool quitRequested { get; private set; }

		public static void Quit ()
		{
			quitRequested = true;
		}

		public static void OpenURL (string url)
		{
			openedURLs.Add (url);
		}

		internal static void Log (string message, LogType type)
		{
			logMessageReceived?.Invoke (message, "", type);
		}

		internal static void Reset ()
		{
			openedURLs.Clear ();
			quitRequested = false;
		}
	}

	public delegate void LogCallback (string condition, string stackTrace, LogType type);

	public enum LogType
	{
		Error,
		Log
	}
}
