/*
 * A draggable item. If it is released below local y -1, it locks into its drop pose, disables its
 * collider and is marked complete. After the rotation ends it raises onDrop. Otherwise it slides
 * back to where it started.
 */
using UnityEngine;
using DG.Tweening;

public class Level013DragElements : FreeDrag
{
	public Vector3 dropPosition;
	public Vector3 dropRotation;
	public EngineEvent onDrop;
	public TutorialStar star;
	private Vector3 startPosition;

	private void OnEnable()
	{
		// Created in OnEnable so it exists before other objects register actions in their Start.
		// Re-enabling the object replaces it and drops those actions.
		onDrop = new EngineEvent();
	}

	private void Start()
	{
		startPosition = transform.localPosition;
		onEndDrag.AddAction(OnEndDrag);
		star.Show();
	}

	private void OnEndDrag()
	{
		if (transform.localPosition.y < -1f)
		{
			star.Complete();
			GetComponent<Collider2D>().enabled = false;
			transform.DOLocalMove(dropPosition, 0.3f, false);
			transform.DORotate(dropRotation, 0.25f, RotateMode.Fast).OnComplete(delegate 
			{
				AudioManager.Instance.PlaySound("Drop");
				if(onDrop != null)
				{
					onDrop.Execute();
				}
			});
			// Set immediately, before onDrop fires at the end of the rotation, so listeners
			// already see this item as complete.
			isComplete = true;
		}
		else
		{
			transform.DOLocalMove(startPosition, 0.3f, false);
		}
	}
}
