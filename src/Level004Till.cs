using DG.Tweening;
using UnityEngine;

public class Level004Till : Till
{
	public Collider2D keyPart;
	public float dropAngle;
	public Vector3 dropPosition;
	public Transform secondPart;
	public TutorialStar star;

	private void Start()
	{
		// When the tilt completes, the part drops over 1 s and starts rotating after 0.3 s. When
		// the drop ends, the part becomes usable where it landed, secondPart joins its objects and
		// this tilt is disabled.
		onComplete.AddAction(() =>
		{
			star.Show();

			TutorialController.Instance.Reset();
			keyPart.transform.DORotate(new Vector3(0, 0, dropAngle), 0.5f).SetDelay(0.3f);
			keyPart.transform.DOLocalMove(dropPosition, 1f).SetEase(Ease.InOutExpo).OnComplete(() =>
			{
				AudioManager.Instance.PlaySound("Drop");

				keyPart.GetComponent<Entity>().startPosition = keyPart.transform.position;
				keyPart.GetComponent<Entity>().objects.Add(secondPart);
				keyPart.enabled = true;
				enabled = false;
			});
		});
	}
}
