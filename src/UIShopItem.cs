/*
 * Plays the click sound, then passes the product name to the game's purchase manager.
 */
using UnityEngine;

public class UIShopItem : MonoBehaviour
{
    public void Purchase(string productName)
    {
        AudioManager.Instance.PlaySound("MenuClick");
        GameManager.Instance.GetIAPManager().BuyProduct(productName); 

    }
}
