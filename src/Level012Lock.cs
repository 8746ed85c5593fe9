/*
 * Holds a position from 0 to 3 that wraps around. Each value maps to a plank x of 0, 0.2, 0.35 or
 * 0.55. The lock counts as opened only at 3. Hide fades the lock pieces half a second after the
 * controller calls it.
 */
using UnityEngine;
using DG.Tweening;

public class Level012Lock : MonoBehaviour
{
	public SpriteRenderer woodPlank;
	public SpriteRenderer[] lockElements;
	public TutorialStar star;
	private int state = 0;
	
	private void Start()
	{
		star.Show();
	}
	
	public void MoveWood(int displacementSize)
	{
		// Stops a move still running, so quick taps don't fight over the plank.
		woodPlank.transform.DOKill();
		state += displacementSize;
		WrapState(state);
		// The state is wrapped before the switch. For example, state 2 plus a displacement of 3
		// gives 5, wraps to 1, and slides the plank to 0.2.
		switch(state)
		{
			case 0:
				woodPlank.transform.DOLocalMoveX(0f, 0.2f, false);
				break;
			case 1:
				woodPlank.transform.DOLocalMoveX(0.2f, 0.2f, false);
				break;
			case 2:
				woodPlank.transform.DOLocalMoveX(0.35f, 0.2f, false);
				break;
			case 3:
				woodPlank.transform.DOLocalMoveX(0.55f, 0.2f, false);
				break;
		}
	}

	/// <summary>
	/// Wraps out-of-range states, for example 4 becomes 0, 6 becomes 2 and -1 becomes 3.
	/// </summary>
	private void WrapState(int currentState)
	{
		if (currentState > 3)
		{
			state = currentState % 4;
		}
		else if (currentState < 0)
		{
			state = 4 + currentState;
		}
	}

	public bool IsOpened()
	{
		if (state.Equals(3))
		{
			return true;
		}
		return false;
	}

	private void HideLocks()
	{
		star.Complete();
		for (int i = 0; i < lockElements.Length; i++)
		{
			lockElements[i].DOFade(0f, 0.8f);
		}
	}

	public void Hide()
	{
		// Invoke finds HideLocks by its name string after 0.5 s.
		Invoke("HideLocks", 0.5f);
	}
}
