/*
 * On the third tap the vase topples onto the broken shards. It is then hidden while the shards and
 * the key appear, and the key slides to x = −1; earlier taps only play a sound.
 */
using DG.Tweening;
using UnityEngine;

public class Level076Vase : TapBehaviour
{
	public Collider2D key;
	public SpriteRenderer broken;

	private byte count;
	private const byte required = 3;
	private const float fallTime = 0.3f;

	public override void OnTap(Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound("Drop");
		// Taps one and two leave count at 1 and 2; the third tap reaches required.
		if ((++count) >= required)
		{
			GetComponent<Collider2D>().enabled = false;
			transform.DORotate(new Vector3(0, 0, 90), fallTime);
			transform.DOMove(broken.transform.position, fallTime).OnComplete(delegate
			{
				AudioManager.Instance.PlaySound("Glass");
				GetComponent<SpriteRenderer>().color = Color.clear;
				broken.DOFade(1, fallTime);
				broken.transform.DOShakeScale(fallTime, new Vector3(0.3f, 0.3f));
				key.GetComponent<SpriteRenderer>().DOFade(1, fallTime);
				key.transform.DOMoveX(-1, fallTime).OnComplete(delegate
				{
					key.enabled = true;
					// The start position is recorded after the slide, so it holds where the key
					// ended up.
					key.GetComponent<Entity>().startPosition = key.transform.position;
				});
			});
		}
	}
}
