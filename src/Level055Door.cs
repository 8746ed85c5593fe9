/*
 * Tapping the door hands input to the flower: the door's collider goes off, the flower's goes on,
 * and the flower's visibility is toggled.
 */
using UnityEngine;

public class Level055Door : TapBehaviour
{

	public TutorialStar star;
	public Level055FlowerController controller;

	private void Start()
	{
		star.Show();
	}

	public override void OnTap(Vector2 tapPosition)
	{
		star.Complete();
		GetComponent<Collider2D>().enabled = false;
		controller.GetComponent<Collider2D>().enabled = true;
		controller.Click();
	}
}
