// Stand-in for the GameAnalytics SDK's GameAnalytics class: design events are recorded instead of sent.
using System.Collections.Generic;
using System.Globalization;

namespace GameAnalyticsSDK
{
	public static class GameAnalytics
	{
		// Every design event sent, oldest first: "name", or "name:value" when a value was given.
		public static List<string> designEvents = new List<string> ();

		public static void NewDesignEvent (string eventName)
		{
			designEvents.Add (eventName);
		}

		public static void NewDesignEvent (string eventName, float eventValue)
		{
			designEvents.Add (eventName + ":" + eventValue.ToString (CultureInfo.InvariantCulture));
		}
	}
}
