// Stand-in for the Unity engine's Color32: RGBA with byte components in 0..255, convertible to Color.
namespace UnityEngine
{
	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32 (byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 color)
		{
			return new Color (color.r / 255f, color.g / 255f, color.b / 255f, color.a / 255f);
		}
	}
}
