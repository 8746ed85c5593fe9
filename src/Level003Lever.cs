/*
 * Lever that can be switched on only once; its guard flag and disabled collider both block repeat
 * taps. It fires onActive, rotates its stick to -35° over 0.6 s, and asks the shared controller to
 * check all levers.
 */
using DG.Tweening;
using UnityEngine;

public class Level003Lever : TapBehaviour
{
	public Transform leverStick;
	public Level003LeversController leversController;
	public TutorialStar star;

	public EngineEvent onActive;

	public bool IsActive
	{
		get;
		private set;
	}

	private void Awake()
	{
		onActive = new EngineEvent();
	}

	private void Start()
	{
		star.Show();
	}

	public override void OnTap(Vector2 tapPosition)
	{
		if (!IsActive)
		{
			AudioManager.Instance.PlaySound("Lever");

			// Runs before IsActive becomes true, so handlers still see this lever as inactive.
			if (onActive != null)
			{
				onActive.Execute();
			}

			star.Complete();
			IsActive = true;

			GetComponent<Collider2D>().enabled = false;
			leverStick.DORotate(new Vector3(0, 0, -35f), 0.6f).SetEase(Ease.InOutExpo);

			// Called after IsActive is set so the controller's scan counts this lever.
			leversController.CheckLevers();
		}
	}
}
