/*
 * Gates the fire behind two steps. Using the firewood shows it and only then lets the candle be
 * used on the fire patch. Lighting the fire fades in the flames and then fades out the darkness.
 * After that the key becomes clickable and the coin appears.
 */
using UnityEngine;
using DG.Tweening;

public class Level010Fireplase : MonoBehaviour
{
	public Entity candleEntity;
	public Entity firewood;
	public SpriteRenderer firewoodPatch;
	public SpriteRenderer firePatch;
	public SpriteRenderer darkOverlay;
	public ParticleSystem bonfire;
	public Collider2D key;
	public Coin coin;
	public TutorialStar starFireplace;
	public TutorialStar starFirewood;
	public TutorialStar starCandle;
	public TutorialStar starKey;

	private void Start()
	{
		firewood.onUse.AddAction(OnUseFirewood);
		starFireplace.Show();
		starCandle.Show();
		starFirewood.Show();
	}

	private void OnUseFirewood()
	{
		AudioManager.Instance.PlaySound("WoodDrop");
		starFirewood.Complete();
		firewoodPatch.DOFade(1f, 0.3f);
		// The candle gets its action and its fire-patch target only here, so it cannot light the
		// fireplace before the firewood is placed.
		candleEntity.onUse.AddAction(OnUseCandle);
		candleEntity.objects.Add(firePatch.transform);
	}

	private void OnUseCandle()
	{
		AudioManager.Instance.PlaySound("Fire");
		starCandle.Complete();
		starFireplace.Complete();
		bonfire.Play();
		firePatch.DOFade(1f, 0.7f).OnComplete(delegate
		{
			// This runs after the 0.7 s flame fade, then waits 0.5 s more. The key is enabled only
			// when the 1.5 s fade ends.
			darkOverlay.DOFade(0f, 1.5f).SetDelay(0.5f).OnComplete(delegate
			{
				starKey.Show();
				key.enabled = true;
				coin.ShowCoin();
			});
		});
	}
}
