// Stand-in for the Unity engine's Instantiate: copies a GameObject hierarchy the way Unity serialisation does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class ObjectCloner
	{
		private const BindingFlags DeclaredInstanceFields = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		// Copies the hierarchy of original (a GameObject: the only assets are the host's prefabs) and returns the copy,
		// a root keeping the original's world position and rotation.
		internal static GameObject Instantiate (Object original)
		{
			if (original == null)
			{
				throw new ArgumentException ("The Object you want to instantiate is null.");
			}
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> (ReferenceEqualityComparer.Instance);
			GameObject copy = CopyHierarchy (source, copies);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in copies)
			{
				if (pair.Key is Component component)
				{
					CopyFields (component, pair.Value, copies);
				}
			}
			copy.transform.localPosition = source.transform.position;
			copy.transform.localRotation = source.transform.rotation;
			copy.RefreshHierarchy ();
			return copy;
		}

		// New objects and components (constructors and field initialisers run), no messages yet.
		private static GameObject CopyHierarchy (GameObject source, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject (source.name, source.transform.GetType (), EngineHost.IsBuildingAsset);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			for (int index = 1; index < source.components.Count; index++)
			{
				Component component = source.components[index];
				copies[component] = copy.AttachComponent (component.GetType ());
			}
			foreach (Transform child in source.transform.children)
			{
				CopyHierarchy (child.gameObject, copies).transform.Attach (copy.transform);
			}
			return copy;
		}

		// Copies the serialised fields: public or [SerializeField], not static, readonly or [NonSerialized], of a serialisable type.
		private static void CopyFields (Component source, Object target, Dictionary<Object, Object> copies)
		{
			for (Type type = target.GetType (); type != typeof(Object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields (DeclaredInstanceFields))
				{
					if (IsSerialised (field))
					{
						field.SetValue (target, CopyValue (field.GetValue (source), field.FieldType, copies));
					}
				}
			}
		}

		private static bool IsSerialised (FieldInfo field)
		{
			return !field.IsInitOnly && !field.IsDefined (typeof(NonSerializedAttribute), false)
				&& (field.IsPublic || field.IsDefined (typeof(SerializeFieldAttribute), false))
				&& IsSerialisable (field.FieldType, true);
		}

		// Primitives, enums, strings, engine structs, engine objects, and arrays or lists of these (the game has no
		// [Serializable] classes of its own).
		private static bool IsSerialisable (Type type, bool collectionAllowed)
		{
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom (type))
			{
				return true;
			}
			if (type.IsArray)
			{
				return collectionAllowed && type.GetArrayRank () == 1 && IsSerialisable (type.GetElementType (), false);
			}
			if (IsList (type))
			{
				return collectionAllowed && IsSerialisable (type.GetGenericArguments ()[0], false);
			}
			return type.Namespace == "UnityEngine" && type.IsValueType;
		}

		private static bool IsList (Type type)
		{
			return type.IsGenericType && type.GetGenericTypeDefinition () == typeof(List<>);
		}

		// Engine objects inside the copied hierarchy are replaced by their copies; as in Unity a null string, array or list
		// comes out empty rather than null.
		private static object CopyValue (object value, Type type, Dictionary<Object, Object> copies)
		{
			if (typeof(Object).IsAssignableFrom (type))
			{
				return value is Object reference && copies.TryGetValue (reference, out Object copy) ? copy : value;
			}
			if (type == typeof(string))
			{
				return value ?? "";
			}
			if (type.IsArray)
			{
				Type elementType = type.GetElementType ();
				Array source = (Array)value;
				Array array = Array.CreateInstance (elementType, source == null ? 0 : source.Length);
				for (int index = 0; index < array.Length; index++)
				{
					array.SetValue (CopyValue (source.GetValue (index), elementType, copies), index);
				}
				return array;
			}
			if (IsList (type))
			{
				Type elementType = type.GetGenericArguments ()[0];
				IList list = (IList)Activator.CreateInstance (type);
				if (value != null)
				{
					foreach (object element in (IList)value)
					{
						list.Add (CopyValue (element, elementType, copies));
					}
				}
				return list;
			}
			// Primitives, enums and engine structs.
			return value;
		}
	}
}
