/*
 * A cell's part is its first child. The cell is valid when that part is validPart and its state is
 * 0 (not flipped).
 */
using UnityEngine;

public class Level014Cell : MonoBehaviour
{
	public Level014Part validPart;

	public Level014Part GetPart()
	{
		if (transform.childCount > 0)
		{
			return transform.GetChild(0).GetComponent<Level014Part>();
		}
		return null;
	}

	public bool IsValid()
	{
		Level014Part part = GetPart();
		// With no child, part is null and Equals returns false, so part.state is never read.
		if (validPart.Equals(part) && part.state.Equals(0))
		{
			return true;
		}
		return false;
	}
}
