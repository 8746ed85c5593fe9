/*
 * A rotatable cell that holds one puzzle item as its first child. After Activate, each tap turns
 * the cell 90° over 0.3 s and then asks the controller to check whether every cell stands at its
 * correct angle.
 */
using DG.Tweening;
using UnityEngine;

public class Level075Cell : TapBehaviour
{
	public Level075PuzzleController controller;
	public TutorialStar star;
	public float correctAngle;

	private new Collider2D collider;

	private void Start()
	{
		collider = GetComponent<Collider2D>();
	}

	public Level075Item Item
	{
		get
		{
			// Null when the cell has no child.
			return transform.childCount > 0 ? transform.GetChild(0).GetComponent<Level075Item>() : null;
		}
	}

	public bool IsCorrect
	{
		get
		{
			// Exact equality with eulerAngles.z, which is reported in the 0–360 range, so
			// correctAngle has to be given in that range.
			return correctAngle == transform.eulerAngles.z;
		}
	}

	public void Activate()
	{
		collider.enabled = true;
		star.Show();
	}

	public void Deactivate()
	{
		star.Complete();
		// Turns off both the collider and the component.
		collider.enabled = enabled = false;
	}

	public override void OnTap(Vector2 tapPosition)
	{
		collider.enabled = false;

		AudioManager.Instance.PlaySound("Magic");

		// The collider comes back only after the controller's check, so turns can't overlap.
		transform.DORotate(new Vector3(0, 0, 90), 0.3f, RotateMode.LocalAxisAdd).OnComplete(delegate
		{
			controller.CheckCells();
			collider.enabled = true;
		});
	}

	public void HideCell()
	{
		Item.GetComponent<SpriteRenderer>().DOFade(0, 0.8f);
		enabled = false;
	}
}
