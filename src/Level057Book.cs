/*
 * Tapping the book moves the sign in its set direction and fires onTap, but only while the sign
 * isn't moving; taps during a move are ignored.
 */
using DG.Tweening;
using UnityEngine;

public class Level057Book : TapBehaviour
{
	public TutorialStar star;
	public Level057Dirrection dirrection;

	public Level057Sign sign;

	public EngineEvent onTap = new EngineEvent();
	private void Start()
	{
		star.Show();
	}

	public override void OnTap(Vector2 tapPosition)
	{
		if (!sign.IsMoving)
		{
			sign.Move(dirrection);
			if (onTap != null) onTap.Execute();
		}
	}
}
