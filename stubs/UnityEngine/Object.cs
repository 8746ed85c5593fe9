// Stand-in for the Unity engine's Object: base of everything the engine owns; a destroyed object compares equal to null.
namespace UnityEngine
{
	public class Object
	{
		private string objectName = "";

		// Set when the object is really destroyed (at the end of the frame Destroy was called in, or by EngineHost.Reset).
		internal bool destroyed;

		public string name
		{
			get { return GetName (); }
			set { SetName (value); }
		}

		internal virtual string GetName ()
		{
			return objectName;
		}

		internal virtual void SetName (string value)
		{
			objectName = value;
		}

		public static Object Instantiate (Object original)
		{
			return ObjectCloner.Instantiate (original);
		}

		public static T Instantiate<T> (T original) where T : Object
		{
			return (T)(Object)ObjectCloner.Instantiate (original);
		}

		// Takes effect at the end of the current frame (EngineHost.Step).
		public static void Destroy (GameObject obj)
		{
			if (obj != null)
			{
				EngineHost.ScheduleDestroy (obj);
			}
		}

		public static bool operator == (Object a, Object b)
		{
			bool aIsNull = (object)a == null || a.destroyed;
			bool bIsNull = (object)b == null || b.destroyed;
			if (aIsNull || bIsNull)
			{
				return aIsNull && bIsNull;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			if (other is Object otherObject)
			{
				return this == otherObject;
			}
			return other == null && destroyed;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
	}
}
