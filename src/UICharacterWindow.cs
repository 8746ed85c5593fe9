/*
 * Character window with one speaking figure. ShowCharacter picks a sprite and a page by enum
 * value, sizes the message bubble to its text and shows the window. ChangeFace toggles face
 * overlays, and AddedEvents attaches a close handler that resets the face.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICharacterWindow : UIWindow
{
	public static UICharacterWindow Instance { get; private set; }

	public Transform charcher;
	public Transform messageWrapper;
	public Transform messageBg;
	public Text messageText;
	public UILabel label;
	public GameObject scaredFace;
	public GameObject pockerFace;

	public Sprite[] characterSprites;
	public GameObject[] pages;

	private Image characterImage;	

	public override void Awake()
	{
		base.Awake();
		
		// The first instance to wake keeps the static reference; later ones do not replace it.
		if (Instance == null)
		{
			Instance = this;
		}
	}

	/// <summary>
	/// A non-null event replaces onClose. Its final action clears all of its actions, so the face
	/// reset does not carry over to later closes unless this is called again.
	/// </summary>
	public void AddedEvents(EngineEvent onCloseWindow)
	{
		if (onCloseWindow != null)
		{
			onClose = onCloseWindow;
		}

		onClose.AddAction(() =>
		{
			ChangeFace(UICharacterFaces.NORMAL);
		});

		onClose.AddAction(() =>
		{
			onClose.ClearActions();
		});
	}

	public void ShowCharacter(Vector2 characterPosition, Vector2 messageWrapperPosition, string labelKey, UICharacterPages page, UICharacterSprite spriteId)
	{
		// For PATRICK the face is left as it was, so a face chosen before the call stays.
		if(spriteId != UICharacterSprite.PATRICK)
		{
			ChangeFace(UICharacterFaces.NORMAL);
		}
		
		// The enum value indexes the array, so the order of characterSprites must match
		// UICharacterSprite. Pages are indexed the same way below.
		charcher.GetComponent<Image>().sprite = characterSprites[(int)spriteId];

		for (int i = 0; i < pages.Length; i++)
		{
			pages[i].SetActive(false);
		}

		switch (page)
		{
			case UICharacterPages.messagePage:
				pages[(int)page].SetActive(true);
				// The label text is updated before preferredHeight is read, so the bubble fits the
				// new text: width 230, height text + 20, e.g. 60 → 80.
				this.label.labelKey = labelKey;
				this.label.UpdateLabel();
				charcher.position = characterPosition;
				messageWrapper.position = messageWrapperPosition;

				messageBg.GetComponent<RectTransform>().sizeDelta = new Vector2(230f, messageText.preferredHeight + 20);

				break;
			case UICharacterPages.ratePage:
				pages[(int)page].SetActive(true);
				charcher.position = characterPosition;

				break;
		}

		Show();
	}

	public void ChangeFace(UICharacterFaces faceType)
	{
		// Both overlays are hidden first, so at most one shows. NORMAL leaves both hidden.
		scaredFace.SetActive(false);
		pockerFace.SetActive(false);

		switch (faceType)
		{
			case UICharacterFaces.NORMAL:
				break;
			case UICharacterFaces.SCARED:

				scaredFace.SetActive(true);
				break;
			case UICharacterFaces.POCKER:

				pockerFace.SetActive(true);
				break;
		}
	}
}
