/*
 * Chain drag that lifts a door in proportion to how far the chain is pulled down, and completes
 * the level when the drag finishes.
 */
using UnityEngine;

public class Level006DragChain : Drag
{
	public Transform door;
	public LocationController controller;
	public TutorialStar starChain;

	private float startHeight;

	public override void Start()
	{
		// Recorded before base.Start so the door offset is measured from the chain's initial
		// height.
		startHeight = transform.localPosition.y;
		base.Start();
		
		onDrag.AddAction(() =>
		{
			// Door y = 0.55 + drop × 1.5; pulling the chain down 0.2 puts the door at 0.85.
			door.localPosition = new Vector3(door.localPosition.x, 0.55f + (startHeight - transform.localPosition.y) * 1.5f, door.localPosition.z);
		});

		onComplete.AddAction(() =>
		{
			starChain.Complete();
			controller.CompleteLevel();
		});

		starChain.Show();
	}
}
