/*
 * Ends the level once every wood plank has been broken. In Start it points the tutorial tap at
 * plank 2 and subscribes CheckWoods to each plank's onBrake. Plank 2 also gets a tutorial reset,
 * so the array needs at least three planks.
 */
using UnityEngine;

public class Level001ControlPanel : MonoBehaviour
{
	public Level001WoodPlank[] woodPlanks;
	public LocationController controller;

	private TutorialController tutorialController;

	private void Start()
	{
		tutorialController = TutorialController.Instance;
		tutorialController.Tap(new Vector2(woodPlanks[2].transform.position.x, woodPlanks[2].transform.position.y));

		for (int i = 0; i < woodPlanks.Length; i++)
		{
			woodPlanks[i].onBrake.AddAction(CheckWoods);
		}

		woodPlanks[2].onBrake.AddAction(() =>
		{
			tutorialController.Reset();
		});
	}

	/// <summary>
	/// Scans the planks in order and stops at the first unbroken one. Only when the scan reaches
	/// the last index with every plank broken does it complete the level. An empty array completes
	/// nothing.
	/// </summary>
	private void CheckWoods()
	{
		for (int i = 0; i < woodPlanks.Length; i++)
		{
			if (!woodPlanks[i].IsBrake)
			{
				break;
			}

			if (i == woodPlanks.Length - 1)
			{
				controller.CompleteLevel();
			}
		}
	}
}
