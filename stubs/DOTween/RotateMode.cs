// Stand-in for DOTween's RotateMode: how DORotate / DOLocalRotate reach their end value.
namespace DG.Tweening
{
	public enum RotateMode
	{
		// Shortest way to the end angles, never more than 180 degrees per axis.
		Fast,
		// From the start angles to the end angles as written, so -360 makes a full turn.
		FastBeyond360,
		// The end value is added to the start rotation around the object's own axes.
		LocalAxisAdd
	}
}
