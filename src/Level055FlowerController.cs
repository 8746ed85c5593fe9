/*
 * Runs the flower puzzle. Taps on the flower and the door alternate, each toggling the flower and
 * its parts through Click. Each part tap calls CheckParts. Once every part is valid, the puzzle
 * locks; a second later the parts and flower fade out, and a five-step dialog chain ends in level
 * completion.
 */
using DG.Tweening;
using UnityEngine;

public class Level055FlowerController : TapBehaviour
{
	/// <summary>
	/// Set once every part is right; from then on the flower and its parts ignore taps.
	/// </summary>
	public bool isComplete
	{
		get;
		private set;
	}
	public Level055FlowerPart[] parts;

	public LocationController controller;
	public SpriteRenderer herb;

	public Level055Door door;
	/// <summary>
	/// Starts false, so the first Click shows the flower.
	/// </summary>
	private bool isShown;

	private int dialogId;

	public override void OnTap(Vector2 tapPosition)
	{
		if (isComplete) return;
		GetComponent<Collider2D>().enabled = false;
		door.GetComponent<Collider2D>().enabled = true;
		Click();
	}

	public void Click()
	{
		// isShown is flipped inside the expression, so the fade target and the parts' state both
		// use the new value.
		GetComponent<SpriteRenderer>().DOFade((isShown = !isShown) ? 1 : 0, 0.3f);
		for (var i = 0; i < parts.Length; i++)
		{
			parts[i].SetActive(isShown);
		}
	}

	public void CheckParts()
	{
		for (var i = 0; i < parts.Length; i++)
		{
			if (!parts[i].IsValid) return;
		}
		isComplete = true;
		AudioManager.Instance.PlaySound("Combine");
		// Complete runs one second later by name. isComplete is already set, so taps made in
		// between are ignored.
		Invoke("Complete", 1);
	}

	private void Complete()
	{
		for (var i = 0; i < parts.Length; i++)
		{
			parts[i].SetActive(false);
		}
		GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
		Dialog();
	}

	/// <summary>
	/// Shows the dialog step chosen by dialogId. The event handed to the window raises dialogId and
	/// schedules the next call 0.5 s later while it is at most 4. Steps 0 to 3 alternate flower and
	/// beast messages. Step 4 fades the herb and completes the level; when its event runs, dialogId
	/// becomes 5 and nothing more is scheduled.
	/// </summary>
	private void Dialog()
	{
		var @event = new EngineEvent();
		@event.AddAction(() =>
			{
				dialogId++;
				if (dialogId <= 4) Invoke("Dialog", 0.5f);
			});

		switch (dialogId)
		{
			case 0:
				UIManager.Instance.ShowCharacterWindow(new Vector2(0.9f, -0.6f), new Vector2(-1.15f, 1.7f), "LabelLevel055_1Notification", UICharacterPages.messagePage, UICharacterSprite.FLOWER);
				break;
			case 1:
				UIManager.Instance.ShowCharacterWindow(new Vector2(-1.13f, -0.7f), new Vector2(1.15f, 1.7f), "LabelLevel055_2Notification", UICharacterPages.messagePage, UICharacterSprite.BEAST);
				break;
			case 2:
				UIManager.Instance.ShowCharacterWindow(new Vector2(0.9f, -0.6f), new Vector2(-1.15f, 1.7f), "LabelLevel055_3Notification", UICharacterPages.messagePage, UICharacterSprite.FLOWER);
				break;
			case 3:
				UIManager.Instance.ShowCharacterWindow(new Vector2(-1.13f, -0.7f), new Vector2(1.15f, 1.7f), "LabelLevel055_4Notification", UICharacterPages.messagePage, UICharacterSprite.BEAST);
				break;
			case 4:
				herb.DOFade(0, 0.6f).SetDelay(1f);
				controller.CompleteLevel();
				break;
		}

		UICharacterWindow.Instance.AddedEvents(@event);
	}
}
