/*
 * Drag hints for a bush that hides a key. The first hint drags from 0.4 right to 1.1 left of the
 * bush, a 1.5-unit pull. Once the drag completes, the hint switches to dragging the key to 0.4
 * below the locker.
 */
using UnityEngine;

public class Level002Bush : Drag
{
	public Transform key;
	public Transform locker;

	public override void Start()
	{
		base.Start();

		onComplete.AddAction(() =>
		{
			TutorialController.Instance.Reset();
			TutorialController.Instance.Drag(key.position, new Vector3(locker.position.x, locker.position.y - 0.4f, locker.position.z));
		});

		TutorialController.Instance.Drag(new Vector3(transform.position.x + 0.4f, transform.position.y, transform.position.z), new Vector3(transform.position.x - 1.1f, transform.position.y, transform.position.z));
	}
}
