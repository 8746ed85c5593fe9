/*
 * Each tap shifts every lock by the displacement at the same index, so displacements needs at
 * least as many entries as locks. The check follows 0.25 s later. Taps do nothing once the
 * controller is complete.
 */
using UnityEngine;

public class Level012Book : TapBehaviour
{
	public Level012Lock[] locks;
	public int[] displacements;
	public Level012LocksController controller;

	public override void OnTap(Vector2 tapPosition)
	{
		if(!controller.IsComplete)
		{
			AudioManager.Instance.PlaySound("Pull");
			for (int i = 0; i < locks.Length; i++)
			{
				locks[i].MoveWood(displacements[i]);
			}
			// Invoke finds the method by its name string, so renaming Check breaks this call.
			Invoke("Check", 0.25f);
		}
	}

	private void Check()
	{
		controller.CheckLocks();
	}
}
