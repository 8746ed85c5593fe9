/*
 * Coin reward popup. On Show it marks the current level's coin as taken, adds the reward to the
 * saved balance, animates a "+N" label that closes the window when done, and shakes the balance
 * display.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UICoinWindow : UIWindow
{
	public UIBalance balance;
	public Text addLabel;

	public int CoinsCount { get; set; }

	public override void Show(EngineEvent onShow)
	{
		base.Show(onShow);

		balance.UpdateBalance();
		PreferencesManager.Instance.SetCoinState(GameManager.Instance.currentLocationController.GetLevelID());

		int newBalance = PreferencesManager.Instance.GetBalance();

		if(this.CoinsCount <= 0)
		{
			// Random.Range with int bounds excludes the maximum, so the reward is 3–9. The value
			// is not reset afterwards, so a later Show reuses it.
			this.CoinsCount = Random.Range(3, 10);
		}

		newBalance += this.CoinsCount;

		addLabel.text = string.Format("+{0}", this.CoinsCount.ToString());

		addLabel.DOFade(1f, 0.1f);
		addLabel.transform.DOScale(1.5f, 0.5f).OnComplete(() =>
		{
			addLabel.DOFade(0f, 0.3f).OnComplete(() =>
			{
				Close();
			});
		});
		addLabel.transform.DOLocalMoveY(addLabel.transform.localPosition.y + 10f, 0.5f);

		// The balance is saved immediately, not after the animation.
		PreferencesManager.Instance.SetBalance(newBalance);
		balance.UpdateBalance();
		balance.transform.DOShakeScale(0.2f, 0.2f, 10);
	}
}
