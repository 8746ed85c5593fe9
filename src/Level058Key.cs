/*
 * Fades in the door key, shows both stars and configures its entity. The separate key object shows
 * while dragging and hides on reset; using the key on the door completes its star, plays an unlock
 * shake and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level058Key : MonoBehaviour
{
	public LocationController controller;
	public Transform door;
	public TutorialStar star;
	public TutorialStar doorStar;
	public GameObject key;
	private Entity entity;

	public void Activate ()
	{
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<SpriteRenderer> ().DOFade (1, .3f);
		star.Show ();
		doorStar.Show ();
		entity = GetComponent<Entity> ();
		entity.minDistanceToUse = 1;
		entity.onBeginDrag.AddAction (() => {
			key.SetActive (true);
		});
		entity.onReset.AddAction (() => {
			key.SetActive (false);
		});
		entity.onUse.AddAction (() => {
			doorStar.Complete ();
			AudioManager.Instance.PlaySound ("Unlock");
			door.DOShakeScale (.3f, .2f);
			controller.CompleteLevel ();
		});
	}
}
