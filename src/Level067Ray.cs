/*
 * Line between two stars; SetLighneted caches the renderer, records whether the ray is passed, and
 * shows or hides it.
 */
using UnityEngine;

public class Level067Ray : MonoBehaviour
{
	public Level067Star start;
	public Level067Star finish;
	public bool isPassed;

	private SpriteRenderer lightened;

	public void SetLighneted (bool isActive)
	{
		if (lightened == null)
			lightened = GetComponent<SpriteRenderer> ();
		isPassed = isActive;
		lightened.color = isActive ? Color.white : Color.clear;
	}
}
