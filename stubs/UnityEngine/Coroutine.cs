// Stand-in for the Unity engine's Coroutine: a running IEnumerator, the IEnumerators it nests, and the WaitForSeconds or
// WWW it waits for.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;

		// The started routine at the bottom, nested IEnumerators it yielded above it.
		private readonly Stack<IEnumerator> routines = new Stack<IEnumerator> ();

		// A WWW this one waits for.
		private WWW waitingFor;

		private double resumeTime;

		private int lastAdvancedFrame = -1;

		internal bool finished;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			routines.Push (routine);
		}

		internal void Stop ()
		{
			finished = true;
		}

		// Not twice in one frame; WaitForSeconds until its time, a WWW until done; anything else next frame.
		internal bool IsReady (int frame)
		{
			return !finished && frame != lastAdvancedFrame && Time.timeValue + Time.epsilon >= resumeTime && (waitingFor == null || waitingFor.isDone);
		}

		// Runs the routine up to its next yield; a nested IEnumerator runs at once and the parent goes on when it ends.
		internal void Advance ()
		{
			lastAdvancedFrame = EngineHost.frameCount;
			waitingFor = null;
			resumeTime = 0;
			while (!finished)
			{
				IEnumerator routine = routines.Peek ();
				bool more;
				try
				{
					more = routine.MoveNext ();
				}
				catch
				{
					Stop ();
					throw;
				}
				if (!more)
				{
					routines.Pop ();
					finished = routines.Count == 0;
				}
				else if (routine.Current is IEnumerator nested)
				{
					routines.Push (nested);
				}
				else
				{
					if (routine.Current is WaitForSeconds wait)
					{
						resumeTime = Time.timeValue + wait.seconds;
					}
					waitingFor = routine.Current as WWW;
					return;
				}
			}
		}
	}
}
