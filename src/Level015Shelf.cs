using UnityEngine;
using DG.Tweening;

/// <summary>
/// Using the handler shows it and enables the shelf's own collider. Tapping the shelf opens it and
/// fades in the key, which becomes clickable after the fade. Using the key completes the door and
/// key stars, shakes the door and completes the level.
/// </summary>
public class Level015Shelf : TapBehaviour
{
	public Entity handlerEntity;
	public SpriteRenderer keyRend;
	public SpriteRenderer handlerRend;
	public Transform door;
	public LocationController controller;
	public TutorialStar starDoor;
	public TutorialStar starSecretHandler;
	public TutorialStar starShelf;
	public TutorialStar starKey;

	private void Start()
	{
		handlerEntity.onUse.AddAction(delegate
		{
			AudioManager.Instance.PlaySound("Drop");
			starSecretHandler.Complete();
			// Enables this shelf's collider, so OnTap can fire only after the handler is placed.
			GetComponent<Collider2D>().enabled = true;
			handlerRend.DOFade(1f, 0.3f);
		});
		keyRend.GetComponent<Entity>().minDistanceToUse = 1f;
		keyRend.GetComponent<Entity>().onUse.AddAction(delegate
		{
			starDoor.Complete();
			starKey.Complete();
			AudioManager.Instance.PlaySound("Unlock");
			door.DOShakeScale(0.2f, 0.2f, 10, 90f, true);
			controller.CompleteLevel();
		});
        starDoor.Show();
        starShelf.Show();
	}

	public override void OnTap(Vector2 tapPosition)
	{
        starShelf.Complete();
        starKey.Show();
		AudioManager.Instance.PlaySound("OpeningShutters");
		// Disabled right away so the shelf opens only once.
		GetComponent<Collider2D>().enabled = false;
		GetComponent<SpriteRenderer>().DOFade(1f, 0.3f);
		keyRend.DOFade(1f, 0.3f).OnComplete(delegate
		{
			keyRend.GetComponent<Collider2D>().enabled = true;
		});
	}
}
