using UnityEngine;

/// <summary>
/// The base of the game's windows. A window shows by activating its object and hides by
/// deactivating it; closing hides it and runs onClose.
/// </summary>
public class UIWindow : UIWidget
{
	public EngineEvent onClose = new EngineEvent();

	public virtual void Awake()
	{
	}

	/// <summary>
	/// Prepares a window that starts hidden, so what it sets up in Awake is there before it is
	/// first shown.
	/// </summary>
	public override void Initialize()
	{
		Awake();
	}

	public override void Show()
	{
		Show(null);
	}

	public override void Show(EngineEvent onShow)
	{
		gameObject.SetActive(true);

		if (onShow != null)
		{
			onShow.Execute();
		}
	}

	public override void Hide()
	{
		gameObject.SetActive(false);
	}

	public override void OnWidgetEnable()
	{
	}

	public void Close()
	{
		Hide();
		onClose.Execute();
	}
}
