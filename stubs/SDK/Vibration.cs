// Stand-in for the Vibration plugin that drives the phone's vibration motor: each vibration asked for is recorded.
using System.Collections.Generic;

public static class Vibration
{
	// Every vibration asked for, oldest first: "Vibrate()", "Vibrate(100)" or "Vibrate([0,100,50],-1)".
	public static List<string> vibrations = new List<string> ();

	public static void Vibrate ()
	{
		vibrations.Add ("Vibrate()");
	}

	public static void Vibrate (long milliseconds)
	{
		vibrations.Add ("Vibrate(" + milliseconds + ")");
	}

	public static void Vibrate (long[] pattern, int repeat)
	{
		vibrations.Add ("Vibrate([" + string.Join (",", pattern) + "]," + repeat + ")");
	}
}
