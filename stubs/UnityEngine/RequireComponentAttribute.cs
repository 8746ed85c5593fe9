// Stand-in for the Unity engine's RequireComponent: AddComponent adds the named component first when it is missing.
using System;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class RequireComponentAttribute : Attribute
	{
		internal readonly Type requiredComponent;

		public RequireComponentAttribute (Type requiredComponent)
		{
			this.requiredComponent = requiredComponent;
		}
	}
}
