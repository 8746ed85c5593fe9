/*
 * A tappable flower part whose color cycles on each tap. It is valid while currentColor equals
 * validColor, and after each change it asks the controller to check every part.
 */
using DG.Tweening;
using UnityEngine;

public class Level055FlowerPart : TapBehaviour
{
	public Level055FlowerColor currentColor;

	public Level055FlowerColor validColor;

	public Level055FlowerController controller;
	private SpriteRenderer rend;

	public bool IsValid
	{
		get
		{
			return currentColor == validColor;
		}
	}

	private void Start()
	{
		rend = GetComponent<SpriteRenderer>();
		// Applies the starting color with alpha 0, so the part begins invisible until SetActive
		// fades it in.
		SetColor(true);
	}

	public override void OnTap(Vector2 tapPosition)
	{
		if (controller.isComplete) return;
		AudioManager.Instance.PlaySound("Drop");
		// Each tap adds one to the enum's byte value, except Purple, which wraps to Red.
		if (currentColor == Level055FlowerColor.Purple) currentColor = Level055FlowerColor.Red;
		else currentColor = (Level055FlowerColor)((byte)currentColor + 1);
		SetColor();
		controller.CheckParts();
	}

	/// <summary>
	/// Turns the collider and this component on or off and fades the alpha; the GameObject itself
	/// stays active.
	/// </summary>
	public void SetActive(bool isActive)
	{
		GetComponent<Collider2D>().enabled = isActive;
		rend.DOFade(isActive ? 1 : 0, 0.3f);
		enabled = isActive;
	}

	private void SetColor(bool isTransparent = false)
	{
		// Each case tweens to fixed RGB values, with alpha 255, or 0 when isTransparent; a color
		// with no case leaves the renderer untouched.
		switch (currentColor)
		{
			case Level055FlowerColor.Purple: rend.DOColor(new Color32(200, 50, 160, (byte)(!isTransparent ? 255 : 0)), 0.3f); break;
			case Level055FlowerColor.Blue: rend.DOColor(new Color32(50, 190, 220, (byte)(!isTransparent ? 255 : 0)), 0.3f); break;
			case Level055FlowerColor.Pink: rend.DOColor(new Color32(255, 125, 160, (byte)(!isTransparent ? 255 : 0)), 0.3f); break;
			case Level055FlowerColor.Greeny: rend.DOColor(new Color32(125, 200, 35, (byte)(!isTransparent ? 255 : 0)), 0.3f); break;
			case Level055FlowerColor.Red: rend.DOColor(new Color32(220, 0, 0, (byte)(!isTransparent ? 255 : 0)), 0.3f); break;
			case Level055FlowerColor.Green: rend.DOColor(new Color32(0, 160, 60, (byte)(!isTransparent ? 255 : 0)), 0.3f); break;
		}
	}
}
