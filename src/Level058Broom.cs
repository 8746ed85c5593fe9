/*
 * Configures a draggable broom entity that is kept after use; once it is used on its target, it
 * disables itself, moves into place and starts the cleaning animation.
 */
using UnityEngine;
using DG.Tweening;

public class Level058Broom : MonoBehaviour
{
	public TutorialStar star;
	public Animator animator;
	private Entity entity;

	void Start ()
	{
		star.Show ();
		entity = GetComponent<Entity> ();
		entity.zIndexOnDrag = -.1f;
		entity.IsDestroy = false;
		entity.minDistanceToUse = 1f;
		entity.onUse.AddAction (() => {
			star.Complete ();
			GetComponent<Collider2D> ().enabled = false;
			transform.DOMove (new Vector3 (1f, .2f, -.1f), .3f).OnComplete (() => {
				animator.enabled = true;
				animator.Play ("Level058Cleaning");
			});
		});
	}
}
