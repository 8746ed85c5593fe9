using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Buys coin packs through the app store. A paid purchase adds the pack's coins to the balance
/// and shows the new balance in the shop.
/// </summary>
public class IAPManager : MonoBehaviour
{
	public UIBalance shopBalance;

	/// <summary>
	/// The coins each product of the shop gives.
	/// </summary>
	private static readonly Dictionary<string, int> productCoins = new Dictionary<string, int>
	{
		{ "coins_120", 120 },
		{ "coins_360", 360 },
		{ "coins_1200", 1200 }
	};

	public void BuyProduct(string productName)
	{
		AppStore.Purchase(productName, paid =>
		{
			if (paid)
			{
				PreferencesManager.Instance.SetBalance(PreferencesManager.Instance.GetBalance() + productCoins[productName]);
				shopBalance.UpdateBalance();
			}
		});
	}
}
