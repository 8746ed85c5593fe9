// Stand-in for the Unity engine's Coroutine: a running IEnumerator with its nested routines and what it waits for.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;

		// The started routine at the bottom, nested IEnumerators it yielded above it.
		private readonly Stack<IEnumerator> routines = new Stack<IEnumerator> ();

		// A Coroutine, WWW or AsyncOperation this one waits for.
		internal object waitingFor;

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
			routines.Clear ();
		}

		// Not twice in one frame; WaitForSeconds until its time, other waits until done; anything else next frame.
		internal bool IsReady (int frame)
		{
			if (finished || frame == lastAdvancedFrame || Time.timeValue + Time.epsilon < resumeTime)
			{
				return false;
			}
			switch (waitingFor)
			{
				case Coroutine coroutine:
					return coroutine.finished;
				case WWW request:
					return request.isDone;
				case AsyncOperation operation:
					return operation.isDone;
				default:
					return true;
			}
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
				if (finished)
				{
					return;
				}
				if (!more)
				{
					routines.Pop ();
					finished = routines.Count == 0;
					continue;
				}
				object yielded = routine.Current;
				if (yielded is IEnumerator nested)
				{
					routines.Push (nested);
					continue;
				}
				if (yielded is WaitForSeconds wait)
				{
					resumeTime = Time.timeValue + wait.seconds;
				}
				else if (yielded is Coroutine || yielded is WWW || yielded is AsyncOperation)
				{
					waitingFor = yielded;
				}
				return;
			}
		}
	}
}
