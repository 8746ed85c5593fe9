// Stand-in for the Unity engine's GameObject: a named, taggable, activatable holder of components in a transform hierarchy.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		// Components in the order they were added; the Transform (or RectTransform) is always first.
		internal readonly List<Component> components = new List<Component> ();

		// Asset objects (made while EngineHost.CreatePrefab builds) get no messages and no input.
		internal readonly bool isAsset;

		private bool activeSelfValue = true;

		private Transform transformValue;

		public string tag { get; set; } = "Untagged";

		public GameObject (string name) : this (name, new Type[0])
		{
		}

		// A RectTransform among the types replaces the Transform.
		public GameObject (string name, params Type[] components) : this (name, TransformTypeOf (components), EngineHost.IsBuildingAsset)
		{
			foreach (Type componentType in components)
			{
				if (!typeof(Transform).IsAssignableFrom (componentType))
				{
					AddComponent (componentType);
				}
			}
		}

		// Creates the object with only its transform and sends no messages (used by the cloner and the lazy main camera).
		internal GameObject (string name, Type transformType, bool isAsset)
		{
			this.name = name;
			this.isAsset = isAsset;
			EngineHost.gameObjects.Add (this);
			transformValue = (Transform)AttachComponent (transformType);
		}

		private static Type TransformTypeOf (Type[] components)
		{
			foreach (Type componentType in components)
			{
				if (typeof(Transform).IsAssignableFrom (componentType))
				{
					return componentType;
				}
			}
			return typeof(Transform);
		}

		public Transform transform
		{
			get { return transformValue; }
		}

		public bool activeSelf
		{
			get { return activeSelfValue; }
			internal set { activeSelfValue = value; }
		}

		// Assets are never active in the hierarchy.
		public bool activeInHierarchy
		{
			get
			{
				if (!activeSelfValue || isAsset)
				{
					return false;
				}
				Transform parent = transformValue.parent;
				return (object)parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive (bool value)
		{
			if (activeSelfValue == value)
			{
				return;
			}
			activeSelfValue = value;
			RefreshHierarchy ();
		}

		public T GetComponent<T> ()
		{
			return (T)(object)FindComponent (typeof(T));
		}

		internal Component FindComponent (Type type)
		{
			if (destroyed)
			{
				return null;
			}
			foreach (Component component in components)
			{
				if (type.IsInstanceOfType (component))
				{
					return component;
				}
			}
			return null;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		// Adds the components named by [RequireComponent] first; Awake and OnEnable run at once on an active scene object.
		public Component AddComponent (Type componentType)
		{
			foreach (RequireComponentAttribute requirement in componentType.GetCustomAttributes (typeof(RequireComponentAttribute), true))
			{
				if (FindComponent (requirement.requiredComponent) == null)
				{
					AddComponent (requirement.requiredComponent);
				}
			}
			if (typeof(Transform).IsAssignableFrom (componentType))
			{
				return ReplaceTransform (componentType);
			}
			Component component = AttachComponent (componentType);
			if (component is MonoBehaviour behaviour)
			{
				behaviour.Refresh ();
			}
			return component;
		}

		// Creates and attaches a component without sending any message.
		internal Component AttachComponent (Type componentType)
		{
			Component component;
			try
			{
				component = (Component)Activator.CreateInstance (componentType, true);
			}
			catch (TargetInvocationException exception)
			{
				ExceptionDispatchInfo.Capture (exception.InnerException).Throw ();
				throw;
			}
			component.owner = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour && !isAsset)
			{
				EngineHost.behaviours.Add (behaviour);
			}
			return component;
		}

		// Adding a RectTransform to an object with a plain Transform replaces it, keeping place, parent and children.
		private Transform ReplaceTransform (Type transformType)
		{
			if (transformType.IsInstanceOfType (transformValue))
			{
				return transformValue;
			}
			Transform old = transformValue;
			Transform replacement = (Transform)Activator.CreateInstance (transformType, true);
			replacement.owner = this;
			replacement.TakePlaceOf (old);
			components[0] = replacement;
			transformValue = replacement;
			old.destroyed = true;
			return replacement;
		}

		// Brings every script in this hierarchy in line with its active and enabled state (Awake, OnEnable, OnDisable).
		internal void RefreshHierarchy ()
		{
			foreach (Component component in components.ToArray ())
			{
				if (component is MonoBehaviour behaviour)
				{
					behaviour.Refresh ();
				}
			}
			foreach (Transform child in transformValue.children.ToArray ())
			{
				child.gameObject.RefreshHierarchy ();
			}
		}

		// This object and all its descendants, parents before children.
		internal List<GameObject> CollectHierarchy ()
		{
			List<GameObject> result = new List<GameObject> ();
			CollectHierarchy (result);
			return result;
		}

		private void CollectHierarchy (List<GameObject> result)
		{
			result.Add (this);
			foreach (Transform child in transformValue.children)
			{
				child.gameObject.CollectHierarchy (result);
			}
		}
	}
}
