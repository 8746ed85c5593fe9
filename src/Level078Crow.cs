/*
 * When the phone shake completes, the crow opens its wings and makes the key usable, showing the
 * key and door stars. Using the key within distance 1 unlocks the door, completes the level and
 * hides the instruction and the book.
 */
using DG.Tweening;
using UnityEngine;

public class Level078Crow : ShakePhone
{
	public SpriteRenderer openedWings;
	public SpriteRenderer closedWings;
	public LocationController controller;
	public Collider2D keyCollider;
	public Collider2D book;
	public Entity key;
	public TutorialStar keyStar;
	public TutorialStar doorStar;
	public Transform door;
	public GameObject instruction;

	public override void Start()
    {
        base.Start();

		key.minDistanceToUse = 1;
		key.onUse.AddAction(delegate
		{
			AudioManager.Instance.PlaySound("Unlock");
			doorStar.Complete();
			door.DOShakeScale(0.3f, new Vector3(0.15f, 0.15f));
			controller.CompleteLevel();
			instruction.SetActive(false);
			book.enabled = false;
		});
		// Added with +=, so it joins any handlers already attached to onShakeComplete.
		onShakeComplete += delegate
		{
			closedWings.DOFade(0, 0.3f);
			openedWings.DOFade(1, 0.3f).OnComplete(delegate
			{
				AudioManager.Instance.PlaySound("Magic");
				keyStar.Show();
				doorStar.Show();
				keyCollider.enabled = true;
			});
		};
	}
}
