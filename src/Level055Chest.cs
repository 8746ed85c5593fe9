/*
 * When the key entity is used within 1.5 units, the chest completes its star and shakes. It then
 * switches to the opened sprite and reveals the book.
 */
using DG.Tweening;
using UnityEngine;

public class Level055Chest : MonoBehaviour
{
	public TutorialStar chestStar;
	public TutorialStar keyStar;
	public Sprite opened;
	public SpriteRenderer book;
	public Entity key;

	private void Start()
	{
		chestStar.Show();
		keyStar.Show();
		key.minDistanceToUse = 1.5f;
		key.onUse.AddAction(() =>
		{
			chestStar.Complete();
			AudioManager.Instance.PlaySound("Unlock");
			transform.DOShakePosition(0.3f, new Vector3(0.5f, 0.5f, 0), 10)
					 .OnComplete(() =>
					 {
						 GetComponent<SpriteRenderer>().sprite = opened;
						 book.DOFade(1, 0.3f);
						 // The book's collider is enabled as its fade starts, so it can be tapped
						 // while still fading in.
						 book.GetComponent<Collider2D>().enabled = true;
					 });
		});
	}
}
