/*
 * Matches stairs in pairs. The first selected stair is held, and the second is compared with it by
 * figure: a match completes both, and a mismatch hides both.
 */
using UnityEngine;

public class Level073StairsController : MonoBehaviour
{
	public LocationController controller;
	public byte total;

	private Level073Stair selected;
	private byte current;
	

	public void Select(Level073Stair selected)
	{
		if (this.selected == null)
		{
			this.selected = selected;
		}
		else
		{
			// Compares figure references, so two stairs match only when both point to the same
			// Level073Figure object.
			if (selected.figure == this.selected.figure)
			{
				selected.Complete();
				this.selected.Complete();
				this.selected = null;

				AudioManager.Instance.PlaySound("Combine");
				// Each match adds two. For example, with total 6 the third match brings current to
				// 6 and schedules completion.
				if ((current += 2) >= total)
				{
					// Invoke finds the private Complete by name and runs it half a second later.
					Invoke("Complete", 0.5f);
				}
			}
			else
			{
				Reset(selected, this.selected);
			}
		}
	}

	private void Reset(Level073Stair a, Level073Stair b)
	{
		selected = null;

		a.Hide();
		b.Hide();
	}

	private void Complete()
	{
		controller.CompleteLevel();
	}
}
