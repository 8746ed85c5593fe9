// Stand-in for the app store that in-app purchases go through: it answers unpaid unless a test has called SetPaid(true).
using System;
using System.Collections.Generic;

public static class AppStore
{
	// What every purchase is answered with; only SetPaid changes it.
	private static bool paid;

	// The product names asked for, oldest first.
	public static List<string> purchases = new List<string> ();

	// For tests only: makes the store pay (true) or refuse (false) the next purchases.
	public static void SetPaid (bool value)
	{
		paid = value;
	}

	// Records productName and answers onResult at once with paid.
	public static void Purchase (string productName, Action<bool> onResult)
	{
		purchases.Add (productName);
		onResult (paid);
	}

	// Back to unpaid with no purchases recorded.
	public static void Reset ()
	{
		paid = false;
		purchases.Clear ();
	}
}
