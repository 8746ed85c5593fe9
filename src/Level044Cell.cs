/*
 * Rotates the cell's part for the current puzzle stage by 90 degrees per tap. After each rotation,
 * the controller checks the whole board. A cell is valid when its current stage's angle is 0.
 */
using DG.Tweening;
using UnityEngine;

public class Level044Cell : TapBehaviour
{
    public SpriteRenderer[] part;
    public int[] angle;

    public Level044PartController partController;

    public override void OnTap(Vector2 tapPosition)
    {
        if (!partController.IsComplete)
        {
            AudioManager.Instance.PlaySound("MenuClick");
            int i = partController.PuzzleState;
            // Angles wrap at 360: a value of 270 plus 90 becomes 0.
            angle[i] += 90;
            if (angle[i] >= 360)
            {
                angle[i] = 0;
            }

            // Killing the previous rotation without completing it keeps quick taps from stacking
            // tweens.
            part[i].transform.DOKill(false);
            part[i].transform.DOLocalRotate(new Vector3(0, 0, angle[i]), 0.3f).OnComplete(() =>
            {
                partController.CheckPuzzle();
            });
        }
    }

    public bool IsValid()
    {
        if (angle[partController.PuzzleState] == 0) return true;
        return false;
    }

    public void Hide()
    {
        part[partController.PuzzleState].DOFade(0f, 0.8f);
    }
}
