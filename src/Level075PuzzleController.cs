/*
 * Runs the puzzle in three phases, while parts are dealt at random into empty items. The combine
 * phase ends when any item holds all its parts. The fill phase ends when every item does; then the
 * buttons are hidden and the cells become rotatable. The last phase ends when every cell stands at
 * its correct angle, which deactivates the cells and completes the level.
 */
using System;
using UnityEngine;

public class Level075PuzzleController : MonoBehaviour
{
	public Level075Button[] buttons;
	public Level075Cell[] cells;
	public LocationController controller;

	/// <summary>
	/// Number of GeneratePart calls so far.
	/// </summary>
	private byte count;
	private const byte startCount = 4;

	/// <summary>
	/// Which of the six part indexes have already been dealt.
	/// </summary>
	private bool[] isShowed = new bool[6];

	public bool IsComplete { get; private set; }
	public bool IsCombined { get; private set; }
	public bool IsFilled { get; private set; }

	private void Start()
	{
		for (int i = 0; i < startCount; i++)
		{
			GeneratePart();
		}
	}

	public void GeneratePart()
	{
		// Counts every call. Start makes four calls, and from the seventh call on nothing is
		// placed, so at most six parts are dealt.
		if ((++count) > isShowed.Length)
		{
			return;
		}

		int partIndex;
		// Retries until it draws an undealt index; the count check above guarantees that one
		// remains.
		do
		{
			partIndex = UnityEngine.Random.Range(0, isShowed.Length);
		} while (isShowed[partIndex]);

		isShowed[partIndex] = true;

		int cell;
		// Retries until it finds a cell whose item is empty, so at least one such cell must exist.
		do
		{
			cell = UnityEngine.Random.Range(0, cells.Length);
		} while (!cells[cell].Item.IsEmpty);

		cells[cell].Item.Show((byte)partIndex);
	}

	public void CheckCells()
	{
		if (!IsCombined)
		{
			bool complete = false;
			for (int i = 0; i < cells.Length; i++)
			{
				if (cells[i].Item.IsComplete)
				{
					complete = true;
				}
			}

			if (!complete)
			{
				return;
			}

			IsCombined = true;
			AudioManager.Instance.PlaySound("Combine");
		}
		else if (!IsFilled)
		{
			for (int i = 0; i < cells.Length; i++)
			{
				if (!cells[i].Item.IsComplete)
				{
					return;
				}
			}

			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].HideButton();
			}
			for (int i = 0; i < cells.Length; i++)
			{
				cells[i].Activate();
			}

			AudioManager.Instance.PlaySound("Combine");
			IsFilled = true;
		}
		else if (IsFilled)
		{
			for (int i = 0; i < cells.Length; i++)
			{
				if (!cells[i].IsCorrect)
				{
					return;
				}
			}

			for (int i = 0; i < cells.Length; i++)
			{
				cells[i].Deactivate();
			}
			AudioManager.Instance.PlaySound("Combine");
			Complete();
		}
	}

	private void Complete()
	{
		controller.CompleteLevel();
	}
}
