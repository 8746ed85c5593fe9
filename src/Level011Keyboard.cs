/*
 * Extends Keyboard. A correct password fades in the open chest and the key, and the key becomes
 * clickable only after its fade. Using the key completes the key, lock and inherited keyboard
 * stars, shakes the door and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level011Keyboard : Keyboard
{
	public SpriteRenderer key;
	public SpriteRenderer chestTop;
	public Transform door;
    public TutorialStar starKey;
    public TutorialStar starLock;

	private void Start()
	{
		key.GetComponent<Entity>().minDistanceToUse = 1f;
		key.GetComponent<Entity>().onUse.AddAction(delegate
		{
            starKey.Complete();
            starLock.Complete();
            starKeyboard.Complete();
            AudioManager.Instance.PlaySound("Unlock");
			door.DOShakeScale(0.2f, 0.2f, 10, 90f, true);
			controller.CompleteLevel();
		});
        starLock.Show();
    }

    public override void OnCorrectPassword()
	{
        starKey.Show();
        chestTop.DOFade(1f, 0.4f);
		AudioManager.Instance.PlaySound("WoodCreak");
        key.DOFade(1f, 0.4f).OnComplete(delegate
        {
            // Enabled only after the fade, so the key cannot be used while it is still invisible.
            key.GetComponent<Collider2D>().enabled = true;
        });
	}    
}
