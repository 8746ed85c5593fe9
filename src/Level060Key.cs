/*
 * Door key activated by the book once the candles are done. It fades in and shows both stars; used
 * on the door, it completes the star, shakes the door and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level060Key : MonoBehaviour
{
	public LocationController controller;
	public Transform door;
	public TutorialStar star;
	public TutorialStar doorStar;
	private Entity entity;

	public void Activate ()
	{
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<SpriteRenderer> ().DOFade (1, .3f);
		star.Show ();
		doorStar.Show ();
		entity = GetComponent<Entity> ();
		entity.minDistanceToUse = 1;
		entity.onUse.AddAction (() => {
			doorStar.Complete ();
			AudioManager.Instance.PlaySound ("Unlock");
			door.DOShakeScale (.3f, .1f);
			controller.CompleteLevel ();
		});
	}
}
