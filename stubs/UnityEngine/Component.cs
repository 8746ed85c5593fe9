// Stand-in for the Unity engine's Component: something attached to a GameObject; shares its name, tag and transform.
namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public string tag
		{
			get { return owner.tag; }
		}

		internal override string GetName ()
		{
			return owner.name;
		}

		internal override void SetName (string value)
		{
			owner.name = value;
		}

		// A destroyed component finds nothing.
		public T GetComponent<T> ()
		{
			if (destroyed)
			{
				return default(T);
			}
			return owner.GetComponent<T> ();
		}
	}
}
