using UnityEngine;

public class Level031CellController : MonoBehaviour {

    public Level031Cell[] cells;

    public Level031Key key;

    public Coin coin;

    private sbyte n = -1;

    /// <summary>
    /// Called when the board appears and whenever a cell goes dark. It lights one randomly picked
    /// cell.
    /// </summary>
    public void Show()
    {
        int rand;
        do
        {
            rand = Random.Range(0, cells.Length - 1);
        } while (rand == n);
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
