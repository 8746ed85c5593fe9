/*
 * Wires the drop order. The flowers and both chairs may drop in any order, and together they
 * enable the table. The table enables the armchair, the armchair enables the wooden chair, and
 * dropping the wooden chair completes the level. The flowers' drop also shows the coin.
 */
using UnityEngine;

public class Level013ElementsController : MonoBehaviour
{
	public Level013DragElements woodenChair;
	public Level013DragElements armchair;
	public Level013DragElements table;
	public Level013DragElements flowers;
	public Level013DragElements chairWhite;
	public Level013DragElements chairRed;
	public LocationController controller;
	public Coin coin;

	private void Start()
	{
		flowers.onDrop.AddAction(ActiveElements);
		flowers.onDrop.AddAction(coin.ShowCoin);
		chairWhite.onDrop.AddAction(ActiveElements);
		chairRed.onDrop.AddAction(ActiveElements);
		table.onDrop.AddAction(ActiveElements);
		table.onDrop.AddAction(delegate 
		{
			armchair.GetComponent<Collider2D>().enabled = true;
		});
		armchair.onDrop.AddAction(delegate
		{
			woodenChair.GetComponent<Collider2D>().enabled = true;
		});
		woodenChair.onDrop.AddAction(CompleteLevel);
	}

	private void ActiveElements()
	{
		// Only the last of the three items to drop passes this check. The table test keeps the
		// table's own drop, which also calls this method, from re-enabling its collider.
		if(!table.isComplete && flowers.isComplete && chairRed.isComplete && chairWhite.isComplete)
		{
			table.GetComponent<Collider2D>().enabled = true;
		}
	}

	private void CompleteLevel()
	{
		controller.CompleteLevel();
	}
}
