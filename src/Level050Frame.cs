/*
 * Holds the gem-swapping puzzle. Show fades the frame in and activates each cell's gem. A dropped
 * gem asks GetNearCell for a target, and SwapGems exchanges the two gems' cells. After every swap
 * all cells are checked, and when every color matches, the gems are put away and the frame fades
 * before the level completes.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level050Frame : MonoBehaviour
{
    public LocationController controller;
    public Level050Cell[] cells;

    public const float showTime = 1;

    public void Show()
    {
        GetComponent<SpriteRenderer>().DOFade(1, showTime);

        for (var i = 0; i < cells.Length; i++)
        {
            cells[i].CurrentGem.Activate();
        }
    }

    /// <summary>
    /// Returns the first cell, in array order, within 0.5 units of the given position, or null if
    /// no cell is that close.
    /// </summary>
    public Level050Cell GetNearCell(Transform activeCell)
    {
        for (int i = 0; i < cells.Length; i++)
        {
            if (Vector2.Distance(activeCell.position, cells[i].transform.position) < 0.5f)
            {
                return cells[i];
            }
        }

        return null;
    }

    /// <summary>
    /// When gem1 and gem2 are the same, as when a gem is dropped on its own cell, both parents
    /// match and the gem just slides back to the centre.
    /// </summary>
    public void SwapGems(Transform gem1, Transform gem2)
    {
        AudioManager.Instance.PlaySound("Spell");
        
        var parent1 = gem1.parent;
        var parent2 = gem2.parent;

        gem1.SetParent(parent2);
        gem2.SetParent(parent1);

        gem1.DOLocalMove(Vector3.zero, 0.3f);
        gem2.DOLocalMove(Vector3.zero, 0.3f).OnComplete(CheckCells);
    }

    private void CheckCells()
    {
        var isAllCellsValid = true;

        // The loop does not stop at the first mismatch, because reading IsValidGem also updates
        // each gem's highlight.
        for (var i = 0; i < cells.Length; i++)
        {
            if (!cells[i].IsValidGem)
            {
                isAllCellsValid = false;
            }
        }

        if (isAllCellsValid)
        {
            CompleteLevel();
        }
    }

    private void CompleteLevel()
    {
        // деактивируем гемы
        for (var i = 0; i < cells.Length; i++)
        {
            cells[i].CurrentGem.Deactivate();
        }

        // затемняем раму
        GetComponent<SpriteRenderer>().DOFade(0, showTime).OnComplete(controller.CompleteLevel);
    }
}
