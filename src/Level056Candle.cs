/*
 * Tapping the candle once puts out the fire and completes its star. It then fades the shade to
 * half opacity over one second and activates the eye.
 */
using UnityEngine;
using DG.Tweening;

public class Level056Candle : TapBehaviour
{
	public GameObject fire;
	public TutorialStar star;
	public SpriteRenderer shade;
	public Level056Eye eye;

	private void Start()
	{
		star.Show();
	}

	public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;
		fire.SetActive(false);
		star.Complete();

		AudioManager.Instance.PlaySound("Fire");
		shade.DOFade(0.5f, 1).OnComplete(eye.Activate);
	}
}
