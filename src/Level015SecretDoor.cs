using UnityEngine;
using DG.Tweening;

/// <summary>
/// A single tap disables the door's collider and slides the door to (0.875, -0.25), keeping its z.
/// When the slide ends it dims the candle rays and enables the handler's collider.
/// </summary>
public class Level015SecretDoor : TapBehaviour
{
	public Collider2D secretHandler;
	public Level015Candles candlesController;

    public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;
		AudioManager.Instance.PlaySound("Pull");
		transform.DOLocalMove(new Vector3(0.875f, -0.25f, transform.localPosition.z), 0.3f, false).SetEase(Ease.InExpo).OnComplete(delegate
		{
			candlesController.HideRays();
			secretHandler.enabled = true;
		});
	}
}
