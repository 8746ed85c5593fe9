// Stand-in for DOTween's Ease: the easing curves the game names, plus OutQuad (the default) and Linear (used by shakes).
namespace DG.Tweening
{
	public enum Ease
	{
		Linear,
		OutQuad,
		InExpo,
		InOutExpo,
		OutElastic
	}
}
