// Stand-in for the Unity engine's message dispatch: calls Awake, Start, Update... on scripts by name, through reflection.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	internal static class Messages
	{
		private const BindingFlags DeclaredInstanceMethods = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		// The parameterless method named methodName declared by the most derived type of the chain that declares one, or null.
		internal static MethodInfo Find (Type type, string methodName)
		{
			if (methods.TryGetValue ((type, methodName), out MethodInfo found))
			{
				return found;
			}
			for (Type declaring = type; declaring != null && declaring != typeof(MonoBehaviour); declaring = declaring.BaseType)
			{
				found = declaring.GetMethod (methodName, DeclaredInstanceMethods, null, Type.EmptyTypes, null);
				if (found != null)
				{
					break;
				}
			}
			methods[(type, methodName)] = found;
			return found;
		}

		internal static void Send (MonoBehaviour behaviour, string message)
		{
			MethodInfo method = Find (behaviour.GetType (), message);
			if (method != null)
			{
				Call (method, behaviour);
			}
		}

		// Exceptions thrown by the script come out unwrapped, with their own stack trace.
		internal static object Call (MethodInfo method, object target)
		{
			try
			{
				return method.Invoke (target, null);
			}
			catch (TargetInvocationException exception)
			{
				ExceptionDispatchInfo.Capture (exception.InnerException).Throw ();
				throw;
			}
		}
	}
}
