/*
 * Runs a two-stage rotation puzzle over the cells. When every cell is valid in stage 0, the
 * stage's parts fade and PuzzleState moves to 1. When stage 1 is solved, the stars complete, the
 * door background is hidden and the level completes.
 */
using UnityEngine;

public class Level044PartController : MonoBehaviour
{
    public Level044Cell[] cells;
    public SpriteRenderer doorBG;
    public LocationController controller;

    public TutorialStar[] stars;
    public int PuzzleState { get; private set; }
    public bool IsComplete { get; private set; }

    private void Start()
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].Show();
        }
    }

    public void CheckPuzzle()
    {
        if (!IsComplete)
        {
            for (int i = 0; i < cells.Length; i++)
            {
                // Stops at the first invalid cell. Only reaching the last index counts as solved.
                if (!cells[i].IsValid()) break;
                if (i == cells.Length - 1)
                {
                    AudioManager.Instance.PlaySound("Magic");
                    // HideParts runs before PuzzleState changes, because Cell.Hide fades the part
                    // for the current stage.
                    HideParts();
                    if (PuzzleState == 0)
                    {
                        // The cells' angle and part arrays must have at least two entries once the
                        // state reaches 1.
                        PuzzleState++;
                    }
                    else
                    {
                        IsComplete = true;
                        HideStars();
                        doorBG.gameObject.SetActive(false);
                        controller.CompleteLevel();
                    }
                }
            }
        }
    }

    private void HideParts()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].Hide();
        }
    }

    private void HideStars()
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].Complete();
        }
    }
}
