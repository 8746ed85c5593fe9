/*
 * Star point shown white or hidden clear; the renderer is cached on the first call.
 */
using UnityEngine;

public class Level067Star : MonoBehaviour
{
	private SpriteRenderer lightened;

	public void SetLighneted (bool isActive)
	{
		if (lightened == null)
			lightened = GetComponent<SpriteRenderer> ();
		lightened.color = isActive ? Color.white : Color.clear;
	}
}
