/*
 * Moves a sign one cell at a time on a 4x4 grid, tweening it to the new cell and revealing any
 * unshown dot it lands on. Once the sign rests on its finish cell with every dot shown, it raises
 * onComplete and plays a sound.
 */
using UnityEngine;
using DG.Tweening;

public class Level057Sign : MonoBehaviour
{
	public Level057Dot[] dots;
	public byte finishX;
	public byte finishY;
	public byte x;
	public byte y;
	public EngineEvent onComplete = new EngineEvent ();

	private byte prevX;
	private byte prevY;

	public bool IsMoving{ get; private set; }

	/// <summary>
	/// True only when the sign sits on (finishX, finishY) and all dots are shown; an empty dots
	/// array counts as all shown.
	/// </summary>
	public bool IsComplete {
		get {
			bool result = false;
			if (x == finishX && y == finishY) {
				result = true;
				for (int i = 0; i < dots.Length; i++) {
					if (!dots [i].IsShown) {
						result = false;
						break;
					}
				}
			}
			return result;
		}
	}

	public void Move (Level057Dirrection dirrection)
	{
		prevX = x;
		prevY = y;
		switch (dirrection) {
		case Level057Dirrection.LEFT:
			if (x > 0) {
				x--;
				IsMoving = true;
			}
			break;
		case Level057Dirrection.UP:
			if (y > 0) {
				y--;
				IsMoving = true;
			}
			break;
		case Level057Dirrection.RIGHT:
			if (x < 3) {
				x++;
				IsMoving = true;
			}
			break;
		case Level057Dirrection.DOWN:
			if (y < 3) {
				y++;
				IsMoving = true;
			}
			break;
		}
		// A move blocked at the border leaves x and y unchanged, so no tween starts and no dot or
		// completion check runs.
		if (prevX != x || prevY != y) {
			// Cell to local position: x=0 gives -.816 and x=3 gives -.816+1.632=.816; y runs
			// downward, so y=3 gives -.816.
			transform.DOLocalMove (new Vector3 (-.816f + .544f * x, .816f - .544f * y, -.02f), .5f).OnComplete (() => {
				IsMoving = false;
				for (int i = 0; i < dots.Length; i++) {
					if (!dots [i].IsShown && dots [i].x == x && dots [i].y == y)
						dots [i].Show ();
				}
				if (IsComplete) {
					if (onComplete != null)
						onComplete.Execute ();
					AudioManager.Instance.PlaySound ("Combine");
				}
			});
		}
	}
}
