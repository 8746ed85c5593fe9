// Stand-in for the Unity engine's UI Text: shows a string; its preferred height is 20 units per line.
namespace UnityEngine.UI
{
	public class Text : Graphic
	{
		private const float lineHeight = 20f;

		[field: SerializeField]
		public string text { get; set; } = "";

		public float preferredHeight
		{
			get { return string.IsNullOrEmpty (text) ? 0f : text.Split ('\n').Length * lineHeight; }
		}
	}
}
