using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// An item the player drags and drops onto one of its objects to use it there. Dropped elsewhere,
/// it goes back to startPosition.
/// </summary>
public class Entity : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	private const float returnTime = 0.3f;

	/// <summary>
	/// The targets it can be used on; the nearest one within minDistanceToUse (in x and y) wins.
	/// </summary>
	public List<Transform> objects = new List<Transform> ();
	public float minDistanceToUse = 1f;
	/// <summary>
	/// Added to z while dragged; negative draws the item in front.
	/// </summary>
	public float zIndexOnDrag;
	/// <summary>
	/// Set on a key part: dropped on another entity in objects, the parts combine into this
	/// entity, which appears at the drop point, and both parts are destroyed.
	/// </summary>
	public Entity combinedEntity;

	public EngineEvent onBeginDrag = new EngineEvent ();
	public EngineEvent onEndDrag = new EngineEvent ();
	public EngineEvent onUse = new EngineEvent ();
	public EngineEvent onReset = new EngineEvent ();
	public EngineEvent onCombine = new EngineEvent ();

	private Vector3 storedStartPosition;
	private bool isStartPositionStored;
	private Vector3 dragOffset;
	private float zBeforeDrag;
	private bool isDragging;
	private bool isReturning;
	private bool isDestroyed;

	/// <summary>
	/// Destroyed after use; when false it stays where it was dropped.
	/// </summary>
	public bool IsDestroy { get; set; } = true;

	/// <summary>
	/// With IsDestroy off, goes back to startPosition after use.
	/// </summary>
	public bool IsReturnAfterUse { get; set; }

	/// <summary>
	/// The object of objects it was last used on.
	/// </summary>
	public Transform usedObj { get; private set; }

	/// <summary>
	/// The world point it returns to; its position when it starts, unless a level sets it first.
	/// </summary>
	public Vector3 startPosition
	{
		get
		{
			if (!isStartPositionStored)
			{
				startPosition = transform.position;
			}

			return storedStartPosition;
		}
		set
		{
			storedStartPosition = value;
			isStartPositionStored = true;
		}
	}

	void Start ()
	{
		if (!isStartPositionStored)
		{
			startPosition = transform.position;
		}
	}

	public void OnBeginDrag (PointerEventData eventData)
	{
		if (isReturning)
		{
			// Grabbed again on its way back.
			transform.DOKill ();
			isReturning = false;
		}

		isDragging = true;
		zBeforeDrag = transform.position.z;
		dragOffset = transform.position - PointerPosition (eventData);
		onBeginDrag.Execute ();
	}

	public void OnDrag (PointerEventData eventData)
	{
		if (isDragging)
		{
			Vector3 position = PointerPosition (eventData) + dragOffset;
			position.z = zBeforeDrag + zIndexOnDrag;
			transform.position = position;
		}
	}

	public void OnEndDrag (PointerEventData eventData)
	{
		if (!isDragging)
		{
			return;
		}

		isDragging = false;
		Vector3 position = transform.position;
		position.z = zBeforeDrag;
		transform.position = position;

		onEndDrag.Execute ();

		if (!isDestroyed)
		{
			Drop ();
		}
	}

	/// <summary>
	/// Removes the entity from the scene.
	/// </summary>
	public void Destroy ()
	{
		isDestroyed = true;
		Destroy (gameObject);
	}

	private void Drop ()
	{
		// The target is chosen before any handler runs, because handlers change objects.
		Transform target = FindTarget ();

		if (target == null)
		{
			ReturnToStart ();
			onReset.Execute ();
			return;
		}

		usedObj = target;

		Entity otherPart = target.GetComponent<Entity> ();
		if (combinedEntity != null && otherPart != null)
		{
			Combine (otherPart);
			return;
		}

		onUse.Execute ();

		// A handler may have destroyed it already.
		if (isDestroyed)
		{
			return;
		}

		if (IsDestroy)
		{
			Destroy ();
		}
		else if (IsReturnAfterUse)
		{
			ReturnToStart ();
		}
	}

	private Transform FindTarget ()
	{
		Transform nearest = null;
		float nearestDistance = 0f;

		for (int i = 0; i < objects.Count; i++)
		{
			if (objects[i] == null)
			{
				continue;
			}

			float distance = Vector2.Distance (transform.position, objects[i].position);
			if (distance <= minDistanceToUse && (nearest == null || distance < nearestDistance))
			{
				nearest = objects[i];
				nearestDistance = distance;
			}
		}

		return nearest;
	}

	/// <summary>
	/// The combined entity appears at the other part, onCombine runs while both parts still
	/// exist, then both parts are destroyed.
	/// </summary>
	private void Combine (Entity otherPart)
	{
		Vector3 position = otherPart.transform.position;
		position.z = combinedEntity.transform.position.z;
		combinedEntity.transform.position = position;
		combinedEntity.gameObject.SetActive (true);

		onCombine.Execute ();

		otherPart.Destroy ();
		Destroy ();
	}

	private void ReturnToStart ()
	{
		isReturning = true;
		transform.DOMove (startPosition, returnTime).OnComplete (() =>
		{
			isReturning = false;
		});
	}

	private Vector3 PointerPosition (PointerEventData eventData)
	{
		return Camera.main.ScreenToWorldPoint (eventData.position);
	}
}
