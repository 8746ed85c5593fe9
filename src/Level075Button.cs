/*
 * A button that rotates the items of its four cells by one step and then advances the puzzle.
 * Before the controller reports the items combined, any click that leaves two or more cells
 * holding parts merges all the parts into one item and asks for a new part. After that, once any
 * item is complete, the other items are filled. Each click ends with the controller checking its
 * phase.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level075Button : MonoBehaviour, IPointerClickHandler
{
	public Level075PuzzleController controller;
	public TutorialStar star;
	public Level075Cell[] cells = new Level075Cell[4];

	private SpriteRenderer rend;
	private Collider2D collider;

	private void Start()
	{
		rend = GetComponent<SpriteRenderer>();
		collider = GetComponent<Collider2D>();
		star.Show();
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (!controller.IsComplete)
		{
			AudioManager.Instance.PlaySound("Tap");
			ChangeItems();
			CheckCells();
			controller.CheckCells();
		}
	}

	private void ChangeItems()
	{
		collider.enabled = false;

		// SetParent places the moved item after the cell's existing child, so cells[n].Item keeps
		// returning the old item until that item is moved on. This lets the four moves run in
		// order and end with one item per cell.
		cells[0].Item.transform.SetParent(cells[1].transform);
		cells[1].Item.transform.SetParent(cells[2].transform);
		cells[2].Item.transform.SetParent(cells[3].transform);
		cells[3].Item.transform.SetParent(cells[0].transform);

		// Each item now slides from its old cell to the center of its new one.
		for (int i = 1; i < cells.Length; i++)
		{
			cells[i].Item.transform.DOLocalMove(Vector3.zero, 0.2f);
		}
		// All slides last 0.2 s, so the end of cell 0's slide can re-enable the collider.
		cells[0].Item.transform.DOLocalMove(Vector3.zero, 0.2f).OnComplete(delegate
		{
			collider.enabled = true;
		});
	}

	public void HideButton()
	{
		rend.DOFade(0.5f, 0.8f);
		star.Complete();
		collider.enabled = enabled = false;
	}

	private void CheckCells()
	{
		if (!controller.IsCombined)
		{
			byte count = 0;
			for (int i = 0; i < cells.Length; i++)
			{
				if (!cells[i].Item.IsEmpty)
				{
					count++;
				}
			}
			// Example: parts in cells 0 and 2 give lastFilled 2. Cell 2's item takes cell 0's
			// parts, and the items in cells 0, 1 and 3 are cleared.
			if (count >= 2)
			{
				AudioManager.Instance.PlaySound("Magic");

				int lastFilled = cells.Length - 1;
				// lastFilled ends on the highest index that isn't empty; count >= 2 makes sure one
				// exists.
				for (; lastFilled >= 0; lastFilled--)
				{
					if (!cells[lastFilled].Item.IsEmpty)
					{
						break;
					}
				}
				for (int i = 0; i < cells.Length; i++)
				{
					if (lastFilled != i) {
						// The parts are copied before HideAll clears that item's flags; an empty
						// item adds nothing.
						cells[lastFilled].Item.Show(cells[i].Item.isShowed);
						cells[i].Item.HideAll();
					}
				}
				controller.GeneratePart();
			}
			else
			{
				return;
			}
		}
		else if (!controller.IsFilled)
		{
			// In the fill phase, one complete item is enough to fill every other item.
			bool anyComplete = false;
			for (int i = 0; i < cells.Length; i++)
			{
				if (cells[i].Item.IsComplete)
				{
					anyComplete = true;
					break;
				}
			}
			if (anyComplete)
			{
				for (int i = 0; i < cells.Length; i++)
				{
					if (!cells[i].Item.IsComplete)
					{
						cells[i].Item.Show();
					}
				}
			}
		}
		controller.CheckCells();
	}
}
