/*
 * Completes the level when every item has reached its cell, then fades out all items. A separate
 * item shows the coin when tapped.
 */
using UnityEngine;

public class Level042Controller : MonoBehaviour
{
    public Level042Item[] items;
    public LocationController controller;
    public Level042Item itemWithCoin;
    public Coin coin;

    private bool isComplete;

    private void Start()
    {
        itemWithCoin.onTap.AddAction(() =>
        {
            coin.ShowCoin();
        });
    }

    /// <summary>
    /// Each item calls this when its move ends. The loop breaks at the first inactive item, and an
    /// empty items array never completes.
    /// </summary>
    public void CheckItems()
    {
        if (!isComplete)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (!items[i].IsActive) break;
                
                if (i == items.Length-1)
                {
                    // isComplete keeps later arrivals from completing the level a second time.
                    isComplete = true;
                    CompleteLevel();
                }
            }
        }
    }

    private void CompleteLevel()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].Hide();
        }

        controller.CompleteLevel();
    }
}
