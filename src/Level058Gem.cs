/*
 * Gem that becomes draggable when activated. Used on a target while the case is shown, it moves
 * there, fades the target in, fades itself out and then adds to the case; otherwise it returns to
 * where it was activated.
 */
using UnityEngine;
using DG.Tweening;

public class Level058Gem : MonoBehaviour
{
	public Level058Case @case;
	public TutorialStar star;
	private Entity entity;

	public void Activate ()
	{
		entity = GetComponent<Entity> ();
		star.Show ();
		GetComponent<Collider2D> ().enabled = true;
		entity.minDistanceToUse = 1f;
		entity.IsDestroy = false;
		entity.startPosition = transform.position;
		entity.onUse.AddAction (() => {
			if (@case.isShowed) {
				GetComponent<Collider2D> ().enabled = false;
				star.Complete ();
				AudioManager.Instance.PlaySound ("Combine");
				transform.DOMove (entity.usedObj.position, .3f).OnComplete (() => {
					entity.usedObj.GetComponent<SpriteRenderer> ().DOFade (1, .3f);
					GetComponent<SpriteRenderer> ().DOFade (0, .3f).OnComplete (@case.Add);
				});
			} else
				transform.DOMove (entity.startPosition, .3f);
		});
	}
}
