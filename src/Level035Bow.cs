/*
 * Tilts the bow by vertical drag: each drag sets Angle to half the pointer's rise since drag
 * start, clamped to ±45, and the setter turns the arrow by -angle/2.25. A 40-pixel rise gives 20°
 * on the bow and about -8.9° on the arrow.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level035Bow : MonoBehaviour, IDragHandler, IBeginDragHandler
{
	public Transform arrow;
	public TutorialStar star;
	
	private float angle;
	private Vector2 startPos;

	public float Angle
	{
		get { return angle; }
		private set
		{
			transform.eulerAngles = new Vector3(0, 0, angle = value);
			arrow.localEulerAngles = new Vector3(0, 0, -angle / 2.25f);
		}
	}
	
	void Start()
	{
		star.Show();
	}

	public void OnDrag(PointerEventData eventData)
	{
		Angle = Mathf.Clamp((eventData.position.y - startPos.y) * 0.5f, -45, 45);
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		star.Complete();
		startPos = eventData.position;
	}
}
