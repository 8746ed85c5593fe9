// Stand-in for DOTween's TweenCallback: the parameterless callback given to OnStart and OnComplete.
namespace DG.Tweening
{
	public delegate void TweenCallback ();
}
