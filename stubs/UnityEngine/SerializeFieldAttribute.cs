// Stand-in for the Unity engine's SerializeField: a non-public field that Instantiate copies like a public one.
using System;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeFieldAttribute : Attribute
	{
	}
}
