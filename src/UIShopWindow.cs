/*
 * Shop window that refreshes the balance on enable and shows either the normal or the promo store,
 * never both.
 */
using UnityEngine;

public class UIShopWindow : UIWindow {

	public UIBalance balance;
	public GameObject normalStore;
	public GameObject promoStore;

	/// <summary>
	/// Does not call the base handler.
	/// </summary>
	public override void OnWidgetEnable()
	{
		balance.UpdateBalance();
	}

	public override void Show()
	{
		base.Show();
	}

	public void PromoStoreState(bool active)
	{
		normalStore.SetActive(!active);
		promoStore.SetActive(active);
	}
}
