// Stand-in for the Unity engine's MonoBehaviour: base of the game scripts; lifecycle messages, coroutines and Invoke.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		// True between the OnEnable and the OnDisable sent to this script: it is awake, enabled and active in the hierarchy.
		internal bool running;

		internal bool started;

		internal override void EnabledChanged ()
		{
			Refresh ();
		}

		// Sends Awake (once), OnEnable or OnDisable as the object's active state and this script's enabled state require.
		internal void Refresh ()
		{
			if (destroyed || owner.isAsset)
			{
				return;
			}
			if (!awoken && owner.activeInHierarchy)
			{
				awoken = true;
				Messages.Send (this, "Awake");
			}
			bool shouldRun = awoken && enabled && !destroyed && owner.activeInHierarchy;
			if (shouldRun && !running)
			{
				running = true;
				Messages.Send (this, "OnEnable");
			}
			else if (!shouldRun && running)
			{
				running = false;
				Messages.Send (this, "OnDisable");
			}
			if (!owner.activeInHierarchy)
			{
				StopAllCoroutines ();
			}
		}

		// OnDisable and OnDestroy before the script goes away; its coroutines and invokes end.
		internal void Teardown ()
		{
			if (running)
			{
				running = false;
				Messages.Send (this, "OnDisable");
			}
			StopAllCoroutines ();
			CancelInvoke ();
			if (awoken)
			{
				Messages.Send (this, "OnDestroy");
			}
		}

		// Runs the routine at once up to its first yield; returns null (and logs an error) when the object is inactive.
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			if (!owner.activeInHierarchy)
			{
				Debug.LogError ("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine (this, routine);
			EngineHost.coroutines.Add (coroutine);
			coroutine.Advance ();
			return coroutine;
		}

		public void StopCoroutine (Coroutine routine)
		{
			if (routine != null)
			{
				routine.Stop ();
			}
		}

		public void StopAllCoroutines ()
		{
			foreach (Coroutine coroutine in EngineHost.coroutines)
			{
				if (ReferenceEquals (coroutine.owner, this))
				{
					coroutine.Stop ();
				}
			}
		}

		// Calls the parameterless method methodName after time seconds, even if this script is disabled meanwhile.
		public void Invoke (string methodName, float time)
		{
			EngineHost.invokes.Add (new InvokeCall (this, methodName, Time.timeValue + time));
		}

		public void CancelInvoke ()
		{
			EngineHost.invokes.RemoveAll (call => ReferenceEquals (call.owner, this));
		}

		public void CancelInvoke (string methodName)
		{
			EngineHost.invokes.RemoveAll (call => ReferenceEquals (call.owner, this) && call.methodName == methodName);
		}
	}
}
