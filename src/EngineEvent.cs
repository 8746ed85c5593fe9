using System;
using System.Collections.Generic;

/// <summary>
/// A list of actions run in the order they were added. Execute runs over a copy, so an action may
/// add, remove or clear actions; those changes apply from the next Execute.
/// </summary>
public class EngineEvent
{
	private readonly List<Action> actions = new List<Action> ();

	public EngineEvent ()
	{
	}

	public void AddAction (Action action)
	{
		actions.Add (action);
	}

	public void RemoveAction (Action action)
	{
		actions.Remove (action);
	}

	public void ClearActions ()
	{
		actions.Clear ();
	}

	public void Execute ()
	{
		Action[] snapshot = actions.ToArray ();
		for (int i = 0; i < snapshot.Length; i++)
		{
			snapshot[i] ();
		}
	}

	/// <summary>
	/// Lets <c>onEvent += action</c> add an action.
	/// </summary>
	public static EngineEvent operator + (EngineEvent engineEvent, Action action)
	{
		engineEvent.AddAction (action);
		return engineEvent;
	}
}
