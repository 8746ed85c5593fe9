/*
 * Makes a decoy key usable without destroying it. When it is used within distance 1, it breaks,
 * slides back to its start position and completes its star.
 */
using DG.Tweening;
using UnityEngine;

public class Level076FakeKey : MonoBehaviour
{
	public TutorialStar star;
	public Sprite broken;

	private Entity entity;

	private void Start()
	{
		star.Show();
		entity = GetComponent<Entity>();
		entity.IsDestroy = false;
		entity.minDistanceToUse = 1;
		entity.onUse.AddAction(delegate
		{
			GetComponent<Collider2D>().enabled = false;
			AudioManager.Instance.PlaySound("Iron");
			GetComponent<SpriteRenderer>().sprite = broken;
			transform.DOMove(entity.startPosition, 0.5f);
			star.Complete();
		});
	}
}
