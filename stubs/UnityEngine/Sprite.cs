// Stand-in for the Unity engine's Sprite: an image asset, here just a name.
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
		private Sprite ()
		{
		}

		public static Sprite Create (string name)
		{
			return new Sprite { name = name };
		}
	}
}
