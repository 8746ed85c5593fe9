/*
 * When the shelf completes, slides two bowls to fixed positions. The coin bowl's arrival shows the
 * coin, and the key bowl's arrival makes the key usable and shows its star.
 */
using DG.Tweening;
using UnityEngine;

public class Level076Shelf : Till
{
	public Transform coinBowl;
	public Transform keyBowl;
	public Collider2D key;
	public Coin coin;
	public TutorialStar star;

	private void Start()
	{
		onComplete.AddAction(delegate
		{
			coinBowl.DOMove(new Vector3(-0.3f, -0.3f, -0.03f), 0.4f).OnComplete(delegate
			{
				AudioManager.Instance.PlaySound("Drop");
				coin.ShowCoin();
			});
			keyBowl.DOMove(new Vector3(0.2f, -0.3f, -0.03f), 0.45f).OnComplete(delegate
			{
				AudioManager.Instance.PlaySound("Drop");
				Vector3 pos = key.transform.position;
				// The key sits 0.01 lower on z than the bowl, and this position becomes the
				// entity's start position.
				pos.z = keyBowl.position.z - 0.01f;
				key.GetComponent<Entity>().startPosition = pos;
				key.enabled = true;
				star.Show();
			});
		});
	}
}
