using UnityEngine;

public class Level031CellController : MonoBehaviour {

    public Level031Cell[] cells;

    public Level031Key key;

    public Coin coin;

    private sbyte lastIndex = -1;

    /// <summary>
    /// Called when the board appears and whenever a cell goes dark. It lights one randomly picked
    /// cell, never the one lit last.
    /// </summary>
    public void Show()
    {
        int rand;
        do
        {
            rand = Random.Range(0, cells.Length);
        } while (rand == lastIndex);
        lastIndex = (sbyte)rand;
        cells[rand].Show();
    }

    public void Finish()
    {
        AudioManager.Instance.PlaySound("Magic");
        key.Activate();
        coin.ShowCoin();
        gameObject.SetActive(false);
    }
}
