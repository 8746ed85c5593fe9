using UnityEngine;
using DG.Tweening;

/// <summary>
/// A puzzle piece. A click toggles it between unflipped (state 0) and flipped 180° (state 1), then
/// rechecks the cells. Dragging lifts it in z. On release it swaps with the part of a cell within
/// 0.5, or slides back to its own cell. HidePart fades and locks it once solved.
/// </summary>
public class Level014Part : FreeDrag
{
	public Level014CellsController cellsController;
	public int state = 0;
	public TutorialStar star;

	private void Start()
	{
		onClick.AddAction(OnClick);
		onBeginDrag.AddAction(OnBeginDrag);
		onEndDrag.AddAction(OnEndDrag);
		star.Show();
	}

	private void OnClick()
	{
		transform.DOKill();
		AudioManager.Instance.PlaySound("MenuClick");
		if (state == 0)
		{
			// State 0 rotates to 180 and becomes 1. Any other state rotates to 360, which looks
			// the same as 0, and resets to 0.
			transform.DORotate(new Vector3(0f, 0f, 180f), 0.3f, RotateMode.Fast);
			state++;
		}
		else
		{
			transform.DORotate(new Vector3(0f, 0f, 360f), 0.3f, RotateMode.Fast);
			state = 0;
		}
		cellsController.CheckCells();
	}

	private void OnBeginDrag()
	{
		// Lowers z by 0.1 while the part is dragged. Both outcomes of the release reset the local
		// position to zero, which restores z.
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z - 0.1f);
	}

	private void OnEndDrag()
	{
		Level014Cell nearCell = cellsController.GetNearCell(transform);
		if (nearCell != null)
		{
			cellsController.ChangeParts(transform, nearCell.GetPart().transform);
		}
		else
		{
			transform.DOLocalMove(Vector3.zero, 0.2f, false);
		}
	}

	public void HidePart()
	{
		star.Complete();
		isComplete = true;
		GetComponent<Collider2D>().enabled = false;
		GetComponent<SpriteRenderer>().DOFade(0f, 0.5f);
	}
}
