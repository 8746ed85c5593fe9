// Stand-in for the Unity engine's UI Graphic: base of Image and Text; a coloured element on a RectTransform.
namespace UnityEngine.UI
{
	[RequireComponent (typeof(RectTransform))]
	public class Graphic : MonoBehaviour
	{
		[field: SerializeField]
		public Color color { get; set; } = Color.white;
	}
}
