/*
 * Makes the hammer a reusable item. Each use removes the target crack from the entity's object
 * list and plays that crack's strike. MoveBack then either returns the hammer or fades it out and
 * readies the spears.
 */
using DG.Tweening;
using UnityEngine;

public class Level052Hamer : MonoBehaviour
{
	public Level052Spears spears;


	private Entity entity;

	private void Start()
	{
		entity = GetComponent<Entity>();
		entity.IsDestroy = false;
		entity.minDistanceToUse = 1;

		entity.onUse.AddAction(() =>
	  {
		  // The collider stays off until MoveBack re-enables it, which happens only while cracks
		  // remain.
		  GetComponent<Collider2D>().enabled = false;
		  entity.objects.Remove(entity.usedObj);

		  entity.usedObj.GetComponent<Level052Crack>().Show().OnComplete(MoveBack);
	  });
	}

	private void MoveBack()
	{
		if (entity.objects.Count > 0)
		{
			transform.DORotate(new Vector3(0, 0, 90), 0.3f);
			transform.DOMove(entity.startPosition, 0.3f);
			GetComponent<Collider2D>().enabled = true;
		}
		else GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(spears.SetReady);
	}
}
