/*
 * Marks a grid dot as visited: Show sets IsShown and fades the sprite in with a sound.
 */
using UnityEngine;
using DG.Tweening;

public class Level057Dot : MonoBehaviour
{
	public byte x;
	public byte y;

	public bool IsShown{ get; private set; }

	public void Show ()
	{
		IsShown = true;
		GetComponent<SpriteRenderer> ().DOFade (1f, 0.3f);
		AudioManager.Instance.PlaySound ("Magic");
	}
}
