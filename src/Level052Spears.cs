/*
 * A slide puzzle in which a down, left or right slide plays a two-handed pull on the spears. Pulls
 * count only after SetReady, which Level052Hamer calls once every crack is made. Each counted pull
 * spreads the spears slightly. The fourth counted pull fades the hands and runs Drop, which
 * completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level052Spears : Slide
{
	public LocationController controller;
	public Transform leftSpear;
	public Transform rightSpear;
	public Transform leftHand;

	public Transform rightHand;
	public TutorialStar star;

	private bool isReady;

	/// <summary>
	/// Counted pulls so far; reaching required (4) ends the puzzle.
	/// </summary>
	private byte count;
	private const byte required = 4;

	private void Start()
	{
		star.Show();
		onDownSlide.AddAction(Shake);
		onLeftSlide.AddAction(Shake);
		onRightSlide.AddAction(Shake);
	}

	private void Shake()
	{
		// The collider stays off for the whole pull animation, so a new slide can't start
		// mid-pull.
		GetComponent<Collider2D>().enabled = false;
		leftHand.GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
		rightHand.GetComponent<SpriteRenderer>()
				.DOFade(1, 0.3f)
				.OnComplete(() =>
						{
							// Before SetReady, a pull still shakes the hands but neither counts
							// nor turns the spears.
							if (isReady)
							{
								count++;
								AudioManager.Instance.PlaySound("Lever");
								// Each counted pull adds -3 and +3 degrees, so after four pulls
								// the spears sit 12 degrees further apart each way.
								leftSpear.DORotate(new Vector3(0, 0, -3), 0.5f, RotateMode.LocalAxisAdd);
								rightSpear.DORotate(new Vector3(0, 0, 3), 0.5f, RotateMode.LocalAxisAdd);
							}

							leftHand.DOShakePosition(0.5f, new Vector3(0.2f, 0.2f, 0), 10);
							rightHand.DOShakePosition(0.5f, new Vector3(0.2f, 0.2f, 0), 10);

							if (count >= required)
							{
								leftHand.GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
								rightHand.GetComponent<SpriteRenderer>()
										 .DOFade(0, 0.3f).OnComplete(Drop);
							}
							else
							{
								// The collider comes back only at the end of this chain; after the
								// final pull it stays off.
								leftSpear.DOShakePosition(0.5f, new Vector3(0.2f, 0.2f, 0), 10);
								rightSpear.DOShakePosition(0.5f, new Vector3(0.2f, 0.2f, 0), 10)
								.OnComplete(() =>
									   {
										   leftHand.GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
										   rightHand.GetComponent<SpriteRenderer>()
												.DOFade(0, 0.3f).OnComplete(() =>
											 {
												 GetComponent<Collider2D>().enabled = true;
											 });
									   });
							}
						});
	}

	private void Drop()
	{
		star.Complete();
		leftSpear.DORotate(new Vector3(0, 0, -77), 0.5f);
		rightSpear.DORotate(new Vector3(0, 0, 70), 0.5f);

		// These are world positions, not offsets from where the spears start.
		leftSpear.DOMove(new Vector3(-0.4f, -1.9f, -0.005f), 0.5f);
		rightSpear.DOMove(new Vector3(0.4f, -1.9f, -0.005f), 0.5f).OnComplete(() =>
		{
			AudioManager.Instance.PlaySound("Drop");
			controller.CompleteLevel();
		});
	}

	public void SetReady()
	{
		isReady = true;
	}
}
