/*
 * Swaps the parts of two cells by reparenting them and finds the cell near a dragged part. After
 * each change it checks every cell, and once all are valid it hides the parts and the background.
 */
using UnityEngine;

public class Level014CellsController : MonoBehaviour
{
	public Level014Cell[] cells;
	public SpriteRenderer puzzleBg;
	public LocationController controller;

	public void ChangeParts(Transform part1, Transform part2)
	{
		// Both parents are read before either part moves. Otherwise the second SetParent would use
		// the new parent.
		Transform parent1 = part1.transform.parent;
		Transform parent2 = part2.transform.parent;
		part1.SetParent(parent2);
		part2.SetParent(parent1);
		// Zeroing local positions snaps each part to its new cell's centre. This also undoes the z
		// lift applied at drag start.
		part1.localPosition = Vector3.zero;
		part2.localPosition = Vector3.zero;
		CheckCells();
	}

	public Level014Cell GetNearCell(Transform part)
	{
		for (int i = 0; i < cells.Length; i++)
		{
			// Returns the first cell in array order whose centre is within 0.5 on x and y. If that
			// is the part's own cell, the swap puts it back in place.
			if (Vector2.Distance(part.position, cells[i].transform.position) < 0.5f)
			{
				return cells[i];
			}
		}
		return null;
	}

	public void CheckCells()
	{
		for (int i = 0; i < cells.Length; i++)
		{
			if (!cells[i].IsValid())
			{
				break;
			}
			if (i == cells.Length - 1)
			{
				CompleteLevel();
			}
		}
	}

	private void CompleteLevel()
	{
		AudioManager.Instance.PlaySound("Magic");
		for (int i = 0; i < cells.Length; i++)
		{
			cells[i].validPart.HidePart();
		}
		puzzleBg.gameObject.SetActive(false);
		controller.CompleteLevel();
	}
}
