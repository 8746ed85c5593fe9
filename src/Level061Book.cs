/*
 * Book in a swap puzzle. Taps go to the controller, SetLight fades its highlight, and Complete
 * locks it and finishes its star. The controller swaps correctValue between books and compares it
 * with value.
 */
using UnityEngine;
using DG.Tweening;

public class Level061Book : TapBehaviour
{
	public Level061BookController controller;
	public SpriteRenderer active;
	public TutorialStar star;
	public Level061BookSign value;
	public Level061BookSign correctValue;

	void Start ()
	{
		star.Show ();
	}

	public void Complete ()
	{
		star.Complete ();
		GetComponent<Collider2D> ().enabled = false;
	}

	public void SetLight (bool isOn)
	{
		active.DOFade (isOn ? 1 : 0, .3f);
	}

	#region implemented abstract members of TapBehaviour

	public override void OnTap (Vector2 tapPosition)
	{
		controller.Select (this);
	}

	#endregion
}
