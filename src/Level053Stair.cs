/*
 * A swap puzzle. Dropping one stair on another exchanges their sprites and values, and the dragged
 * stair springs back to its start position. Once every stair in stairs holds its correctValue,
 * each stair is locked, its blue overlay fades in, and the level completes.
 */
using DG.Tweening;
using UnityEngine;

public class Level053Stair : MonoBehaviour
{
	public LocationController controller;
	public Level053Stair[] stairs;
	public TutorialStar star;
	public SpriteRenderer blue;

	public byte value;
	public byte correctValue;

	private Entity entity;

	private void Start()
	{
		star.Show();
		entity = GetComponent<Entity>();
		entity.IsDestroy = false;

		entity.onUse.AddAction(() =>
	{
		AudioManager.Instance.PlaySound("Magic");

		// Only the sprite and value change hands, so the stairs never change places.
		var tmp = GetComponent<SpriteRenderer>().sprite;
		GetComponent<SpriteRenderer>().sprite = entity.usedObj.GetComponent<SpriteRenderer>().sprite;
		entity.usedObj.GetComponent<SpriteRenderer>().sprite = tmp;

		var valueTmp = value;
		value = entity.usedObj.GetComponent<Level053Stair>().value;
		entity.usedObj.GetComponent<Level053Stair>().value = valueTmp;

		transform.DOMove(entity.startPosition, 0.3f).OnComplete(() =>

			   {
				   // The check reads the shared stairs array, so it sees both stairs just swapped;
				   // any mismatch stops it.
				   for (var i = 0; i < stairs.Length; i++)
				   {
					   if (stairs[i].value != stairs[i].correctValue) return;
				   }
				   AudioManager.Instance.PlaySound("Combine");
				   for (var i = 1; i < stairs.Length; i++)
				   {
					   stairs[i].GetComponent<Collider2D>().enabled = false;
					   stairs[i].blue.DOFade(1, 0.5f);
				   }
				   // Index 0 is handled apart so that only its fade calls CompleteLevel, once.
				   // This means stairs must hold at least one element.
				   stairs[0].GetComponent<Collider2D>().enabled = false;
				   stairs[0].blue
							.DOFade(1, 0.5f)
							.OnComplete(controller.CompleteLevel);
			   });
	   });
	}
}
