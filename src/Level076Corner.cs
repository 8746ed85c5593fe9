/*
 * One tap shifts the corner one unit along −z, completes its star and enables the shelf. The
 * collider is turned off, so this happens only once.
 */
using UnityEngine;

public class Level076Corner : TapBehaviour
{
	public TutorialStar star;
	public Level076Shelf shelf;

	private void Start()
	{
		star.Show();
	}

	public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;
		AudioManager.Instance.PlaySound("Magic");
		transform.position += Vector3.back;
		star.Complete();
		shelf.enabled = true;
	}
}
