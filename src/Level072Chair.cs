/*
 * Shows the tutorial star at start and completes it when the chair's drag completes.
 */
using UnityEngine;

public class Level072Chair : Drag
{
	public TutorialStar star;

	public override void Start()
	{
		base.Start();

		star.Show();
		onComplete.AddAction(star.Complete);
	}
}
