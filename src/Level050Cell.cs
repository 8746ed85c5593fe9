/*
 * A frame cell that expects one gem color. Its first child is its gem, or null when the cell has
 * no children.
 */
using UnityEngine;

public class Level050Cell : MonoBehaviour
{
    public Level050GemColor color;

    public Level050Gem CurrentGem
    {
        get
        {
            if (transform.childCount > 0)
            {
                return transform.GetChild(0).GetComponent<Level050Gem>();
            }

            return null;
        }
    }

    public bool IsValidGem
    {
        get
        {
            // Reading this also lights or unlights the gem, and it assumes the cell holds one.
            var isValid = CurrentGem.color.Equals(color);

            CurrentGem.SetLight(isValid);

            return isValid;
        }
    }
}
