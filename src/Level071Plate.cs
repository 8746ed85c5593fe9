/*
 * Base for the rotatable plates. Subclasses map slide directions to 15° turns. Plates start
 * invisible and Show fades them in. IsCorrect accepts angles within 5° of correctAngle, and Miss
 * picks the side the projectile drops to.
 */
using UnityEngine;
using DG.Tweening;

public abstract class Level071Plate : Slide
{
	public TutorialStar star;
	public float correctAngle;
	public Vector3 upPos;
	public Vector3 downPos;

	private SpriteRenderer rend;
	private new Collider2D collider;
	private Color color;

	private const float step = 15f;
    
    public virtual void Start()
	{
		rend = GetComponent<SpriteRenderer>();
		collider = GetComponent<Collider2D>();
		// Saves the scene colour before hiding the plate. Show fades back to it.
		color = rend.color;
		rend.color = Color.clear;
	}

	public void Show()
	{
		star.Show();
		collider.enabled = true;
		rend.DOColor(color, 0.5f);
	}
    
    public void Deactivate()
    {
        star.Complete();
        collider.enabled = false;
    }

    public void Activate()
    {
        collider.enabled = true;
    }

	public bool IsCorrect {
		get {
			// DeltaAngle wraps around 360°, so 358° counts as 2° away from 0°.
			return Mathf.Abs(Mathf.DeltaAngle(Angle, correctAngle)) < 5f;
		}
	}

	public void Hide()
	{
		rend.DOColor(Color.clear, 0.5f);
	}

	public float Angle {
		get {
			// Reads as a value from 0 to 360°, so ± step is taken from the current rotation.
			return transform.eulerAngles.z;
		}
		set {
			collider.enabled = false;
			AudioManager.Instance.PlaySound("Drop");
			// A turn is allowed only when it lands within one step of correctAngle. For example,
			// with correctAngle 30 and the plate at 0°, +15 gives 15° (15 away) and the plate
			// rotates, but −15 gives −15° (45 away) and the plate does not move.
			if (Mathf.Abs(Mathf.DeltaAngle(value, correctAngle)) <= step) {
				transform.DORotate (new Vector3 (0f, 0f, value), 0.3f).OnComplete(delegate {
					collider.enabled = true;
				});
			} else {
                // A blocked turn still plays the sound, but the plate does not rotate.
                collider.enabled = true;
			}
		}
	}

	public Vector3 Miss()
	{
		// With the plate at 45° and correctAngle 30, DeltaAngle is −15, so the projectile misses
		// to downPos. A plate turned below its correct angle gives upPos.
		return Mathf.DeltaAngle(Angle, correctAngle) < 0f ? downPos : upPos;
	}

	protected void IncreaseAngle()
	{
		Angle += step;
	}

	protected void DecreaseAngle()
	{
		Angle -= step;
	}
}
