// Stand-in for the Unity engine's player loop and input module: the host (example, tests) builds scenes, runs frames and
// sends pointer, tilt and key input through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class EngineHost
	{
		// Every GameObject not yet destroyed, scene objects and assets.
		internal static readonly List<GameObject> gameObjects = new List<GameObject> ();

		// The scripts on scene objects, in the order they were added; messages go out in this order.
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();

		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();

		internal static readonly List<InvokeCall> invokes = new List<InvokeCall> ();

		private static readonly List<GameObject> pendingDestroys = new List<GameObject> ();

		internal static int frameCount;

		private static int assetBuildDepth;

		internal static bool IsBuildingAsset
		{
			get { return assetBuildDepth > 0; }
		}

		// Destroys every object (scene and assets) at once, sending OnDisable and OnDestroy to awake scripts (their
		// exceptions are ignored), and puts the engine back to its starting state. Log handlers are kept.
		public static void Reset ()
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray ())
			{
				try
				{
					behaviour.Teardown ();
				}
				catch (Exception)
				{
				}
			}
			foreach (GameObject gameObject in gameObjects.ToArray ())
			{
				gameObject.destroyed = true;
				foreach (Component component in gameObject.components)
				{
					component.destroyed = true;
				}
			}
			gameObjects.Clear ();
			behaviours.Clear ();
			coroutines.Clear ();
			invokes.Clear ();
			pendingDestroys.Clear ();
			frameCount = 0;
			assetBuildDepth = 0;
			DG.Tweening.TweenManager.Clear ();
			Resources.Clear ();
			Time.Reset ();
			Input.Reset ();
			Application.Reset ();
			AndroidJavaClass.calls.Clear ();
			AudioSource.plays.Clear ();
			GUILayout.drawnBoxes.Clear ();
			Random.InitState (0);
			PlayerPrefs.Reload ();
		}

		// One frame: time, Start, FixedUpdate, moving bodies, Update, due invokes, coroutines, tweens, LateUpdate, pending destroys.
		public static void Step ()
		{
			frameCount++;
			Time.timeValue += Time.deltaTime;
			Input.BeginFrame ();
			RunStarts ();
			SendToRunning ("FixedUpdate");
			MoveBodies ();
			SendToRunning ("Update");
			RunInvokes ();
			RunCoroutines ();
			DG.Tweening.TweenManager.Update (Time.deltaTime);
			SendToRunning ("LateUpdate");
			DestroyPending ();
			Input.EndFrame ();
		}

		// The only physics: dynamic bodies of active objects move by their velocity.
		private static void MoveBodies ()
		{
			foreach (GameObject gameObject in gameObjects.ToArray ())
			{
				Rigidbody2D body = gameObject.activeInHierarchy ? gameObject.GetComponent<Rigidbody2D> () : null;
				if (body != null && body.bodyType == RigidbodyType2D.Dynamic)
				{
					gameObject.transform.position += (Vector3)(body.velocity * Time.deltaTime);
				}
			}
		}

		public static void RunFor (float seconds)
		{
			int frames = (int)Math.Ceiling (seconds / Time.deltaTime - 1e-4);
			for (int frame = 0; frame < frames; frame++)
			{
				Step ();
			}
		}

		// Calls OnGUI on running scripts; GUILayout.drawnBoxes then holds what this pass drew.
		public static void DrawGUI ()
		{
			GUILayout.drawnBoxes.Clear ();
			SendToRunning ("OnGUI");
		}

		// Builds an asset root named after the last segment of resourcePath; everything created while build runs is an
		// asset (no messages, no input). Registered for Resources.LoadAsync.
		public static GameObject CreatePrefab (string resourcePath, Action<GameObject> build)
		{
			assetBuildDepth++;
			try
			{
				GameObject root = new GameObject (resourcePath.Substring (resourcePath.LastIndexOf ('/') + 1));
				build?.Invoke (root);
				Resources.Register (resourcePath, root);
				return root;
			}
			finally
			{
				assetBuildDepth--;
			}
		}

		// PointerDown, PointerUp, PointerClick at the target's world position.
		// Up goes to the pressed object as long as it is active; the click only if it still takes input.
		public static void Tap (GameObject target)
		{
			if (!AcceptsInput (target))
			{
				return;
			}
			PointerEventData eventData = PointAt (target);
			Send<IPointerDownHandler> (target, handler => handler.OnPointerDown (eventData));
			Send<IPointerUpHandler> (target, handler => handler.OnPointerUp (eventData));
			if (AcceptsInput (target))
			{
				Send<IPointerClickHandler> (target, handler => handler.OnPointerClick (eventData));
			}
		}

		public static void Press (GameObject target)
		{
			if (!AcceptsInput (target))
			{
				return;
			}
			PointerEventData eventData = PointAt (target);
			Send<IPointerDownHandler> (target, handler => handler.OnPointerDown (eventData));
		}

		public static void Release (GameObject target)
		{
			PointerEventData eventData = PointAt (target);
			Send<IPointerUpHandler> (target, handler => handler.OnPointerUp (eventData));
		}

		// PointerDown and BeginDrag at the target, then steps times: pointer a step toward worldPoint, Drag, Step();
		// then PointerUp and EndDrag. Once pressed, the object gets the whole gesture while it is active.
		public static void Drag (GameObject target, Vector3 worldPoint, int steps = 5)
		{
			if (!AcceptsInput (target))
			{
				return;
			}
			PointerEventData eventData = PointAt (target);
			Vector3 start = Input.mousePosition;
			Send<IPointerDownHandler> (target, handler => handler.OnPointerDown (eventData));
			Send<IBeginDragHandler> (target, handler => handler.OnBeginDrag (eventData));
			steps = Math.Max (1, steps);
			for (int step = 1; step <= steps; step++)
			{
				Vector3 point = Vector3.Lerp (start, worldPoint, (float)step / steps);
				MovePointer (eventData, point);
				Send<IDragHandler> (target, handler => handler.OnDrag (eventData));
				Step ();
			}
			Send<IPointerUpHandler> (target, handler => handler.OnPointerUp (eventData));
			Send<IEndDragHandler> (target, handler => handler.OnEndDrag (eventData));
		}

		public static void SetAcceleration (Vector3 acceleration)
		{
			Input.acceleration = acceleration;
		}

		// Input.GetKeyDown (key) is true during the next Step only.
		public static void PressKey (KeyCode key)
		{
			Input.pendingKeys.Add (key);
		}

		internal static void ScheduleDestroy (GameObject target)
		{
			if (!pendingDestroys.Any (pending => ReferenceEquals (pending, target)))
			{
				pendingDestroys.Add (target);
			}
		}

		private static PointerEventData PointAt (GameObject target)
		{
			PointerEventData eventData = new PointerEventData ();
			MovePointer (eventData, target.transform.position);
			return eventData;
		}

		private static void MovePointer (PointerEventData eventData, Vector3 worldPoint)
		{
			Input.mousePosition = new Vector3 (worldPoint.x, worldPoint.y, 0);
			eventData.position = Input.mousePosition;
		}

		// Every enabled component of the active target implementing the handler.
		private static void Send<T> (GameObject target, Action<T> call) where T : class
		{
			if (target == null || !target.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in target.components.ToArray ())
			{
				if (component is T handler && !component.destroyed && (!(component is Behaviour behaviour) || behaviour.enabled))
				{
					call (handler);
				}
			}
		}

		// Active in the hierarchy (so not an asset) and, if it has colliders, one of them enabled.
		private static bool AcceptsInput (GameObject target)
		{
			if (target == null || !target.activeInHierarchy)
			{
				return false;
			}
			bool hasCollider = false;
			foreach (Component component in target.components)
			{
				if (component is Collider2D collider)
				{
					if (collider.enabled)
					{
						return true;
					}
					hasCollider = true;
				}
			}
			return !hasCollider;
		}

		// Start for scripts that run and have not started, again for those a Start created.
		private static void RunStarts ()
		{
			bool startedAny = true;
			while (startedAny)
			{
				startedAny = false;
				foreach (MonoBehaviour behaviour in behaviours.ToArray ())
				{
					if (!behaviour.started && behaviour.running && !behaviour.destroyed)
					{
						behaviour.started = true;
						startedAny = true;
						Messages.Send (behaviour, "Start");
					}
				}
			}
		}

		private static void SendToRunning (string message)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray ())
			{
				if (behaviour.started && behaviour.running && !behaviour.destroyed)
				{
					Messages.Send (behaviour, message);
				}
			}
		}

		// Due invokes, earliest first; ones made during this pass wait for the next frame.
		private static void RunInvokes ()
		{
			double now = Time.timeValue + Time.epsilon;
			foreach (InvokeCall call in invokes.Where (call => call.time <= now).OrderBy (call => call.time).ToList ())
			{
				if (!invokes.Remove (call) || call.owner.destroyed)
				{
					continue;
				}
				MethodInfo method = Messages.Find (call.owner.GetType (), call.methodName);
				if (method == null)
				{
					Debug.LogError ("Trying to Invoke method: " + call.owner.GetType ().Name + "." + call.methodName + " couldn't be called.");
					continue;
				}
				Messages.Call (method, call.owner);
			}
		}

		// Coroutines of destroyed scripts or inactive objects end; coroutines started during this pass wait for the next frame.
		private static void RunCoroutines ()
		{
			foreach (Coroutine coroutine in coroutines.ToArray ())
			{
				if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy)
				{
					coroutine.Stop ();
				}
				else if (coroutine.IsReady (frameCount))
				{
					coroutine.Advance ();
				}
			}
			coroutines.RemoveAll (coroutine => coroutine.finished);
		}

		// OnDisable and OnDestroy, then removal; objects destroyed meanwhile go in the same pass.
		private static void DestroyPending ()
		{
			while (pendingDestroys.Count > 0)
			{
				GameObject[] batch = pendingDestroys.ToArray ();
				pendingDestroys.Clear ();
				foreach (GameObject target in batch)
				{
					if (!target.destroyed)
					{
						DestroyHierarchy (target);
					}
				}
			}
			behaviours.RemoveAll (behaviour => behaviour.destroyed);
			gameObjects.RemoveAll (gameObject => gameObject.destroyed);
		}

		private static void DestroyHierarchy (GameObject root)
		{
			List<GameObject> hierarchy = root.CollectHierarchy ();
			try
			{
				foreach (GameObject member in hierarchy)
				{
					foreach (Component component in member.components.ToArray ())
					{
						(component as MonoBehaviour)?.Teardown ();
					}
				}
			}
			finally
			{
				root.transform.Attach (null);
				foreach (GameObject member in hierarchy)
				{
					member.destroyed = true;
					foreach (Component component in member.components)
					{
						component.destroyed = true;
					}
				}
			}
		}
	}
}
