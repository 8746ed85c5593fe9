/*
 * A tap reveals the grid's sprite and unlocks every cell. After each cell tap, TapCell compares
 * every cell's IsOn with its isCorrect flag. Once they all match, the cells are locked and shown
 * in their own colours. After 1.5 s, Complete hides the cells, fades the board and completes the
 * level.
 */
using UnityEngine;
using DG.Tweening;

public class Level067CellController : TapBehaviour
{
    public TutorialStar star;
    public LocationController controller;
    public Level067Cell[] cells;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();
        AudioManager.Instance.PlaySound("Magic");
        GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
        for (int i = 0; i < cells.Length; i++)
            cells[i].SetActive(true);
    }

    public void TapCell()
    {
        // A single mismatch ends the check, so the pattern counts only when all cells match.
        for (int i = 0; i < cells.Length; i++)
            if (cells[i].isCorrect != cells[i].IsOn)
                return;
        
        for (int i = 0; i < cells.Length; i++)
            cells[i].SetActive(false);
        AudioManager.Instance.PlaySound("Combine");
        for (int i = 0; i < cells.Length; i++)
            cells[i].Show();
        // Invoke calls the private Complete by name, so renaming that method would silently stop
        // the level from finishing.
        Invoke("Complete", 1.5f);
    }

    private void Complete()
    {
        for (int i = 0; i < cells.Length; i++)
            cells[i].Hide();
        GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(controller.CompleteLevel);
    }
}
