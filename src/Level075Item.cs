/*
 * An item made of parts whose visibility is tracked in isShowed, a flag array parallel to parts.
 * IsEmpty and IsComplete read the flags. The Show overloads fade parts in and set their flags, and
 * HideAll fades every part out and clears the flags.
 */
using DG.Tweening;
using UnityEngine;

public class Level075Item : MonoBehaviour
{
	public SpriteRenderer[] parts;
	public bool[] isShowed;

	/// <summary>
	/// With zero parts, both this property and IsComplete return true.
	/// </summary>
	public bool IsEmpty
	{
		get
		{
			for (int i = 0; i < parts.Length; i++)
			{
				if (isShowed[i])
				{
					return false;
				}
			}
			return true;
		}
	}

	public bool IsComplete
	{
		get
		{
			for (int i = 0; i < parts.Length; i++)
			{
				if (!isShowed[i])
				{
					return false;
				}
			}
			return true;
		}
	}

	public void HideAll()
	{
		for (int i = 0; i < parts.Length; i++)
		{
			parts[i].DOFade(0, 0.3f);
		}
		for (int i = 0; i < isShowed.Length; i++)
		{
			isShowed[i] = false;
		}
	}

	/// <summary>
	/// n must be a valid index into both arrays.
	/// </summary>
	public void Show(byte n)
	{
		parts[n].DOFade(1, 0.6f);
		parts[n].transform.DOShakeScale(0.5f, new Vector3(0.6f, 0.5f, 0));
		isShowed[n] = true;
	}

	/// <summary>
	/// The parameter is the source and this.isShowed is the field. Flagged parts are added without
	/// hiding any others, which merges another item's parts into this one. The given array must be
	/// no longer than parts.
	/// </summary>
	public void Show(bool[] isShowed)
	{
		for (int i = 0; i < isShowed.Length; i++)
		{
			if (isShowed[i])
			{
				parts[i].DOFade(1, 0.6f);
				parts[i].transform.DOShakeScale(0.5f, new Vector3(0.6f, 0.5f, 0));
				this.isShowed[i] = true;
			}
		}
	}

	public void Show()
	{
		for (int i = 0; i < parts.Length; i++)
		{
			parts[i].DOFade(1, 0.6f);
			parts[i].transform.DOShakeScale(0.5f, new Vector3(0.6f, 0.5f, 0));
			isShowed[i] = true;
		}
	}
}
