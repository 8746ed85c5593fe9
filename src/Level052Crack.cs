/*
 * Plays a hammer strike on a crack: the hammer tweens to a point just below it, a dust object
 * shows for one second on arrival, and the crack sprite fades in while the hammer rocks back and
 * forth.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Level052Crack : MonoBehaviour
{
	public TutorialStar star;
	public GameObject dust;
	public Transform hamer;

	public Tweener Show()
	{
		star.Complete();
		hamer.DOMove(transform.position + new Vector3(0.2f, -0.75f, -0.045f), 0.3f)
				.OnComplete(() => StartCoroutine(Dust()));
		GetComponent<SpriteRenderer>().DOFade(1, 1).SetDelay(0.3f);

		hamer.DORotate(new Vector3(0, 0, -15), 0.2f).SetDelay(0.3f);
		hamer.DORotate(new Vector3(0, 0, 0), 0.2f).SetDelay(0.5f)
				.OnComplete(() => AudioManager.Instance.PlaySound("Drop"));
		hamer.DORotate(new Vector3(0, 0, -15), 0.2f).SetDelay(0.7f);
		hamer.DORotate(new Vector3(0, 0, 0), 0.2f).SetDelay(0.9f)
				.OnComplete(() => AudioManager.Instance.PlaySound("Drop"));
		// The swings start at 0.3, 0.5, 0.7, 0.9 and 1.1 s, each lasting 0.2 s, and a Drop sound
		// plays whenever the hammer returns to 0 degrees. The returned tween is the last swing,
		// which ends at 1.1 + 0.2 = 1.3 s, after all the others. A caller's OnComplete therefore
		// runs once the strike is over, with the hammer left at -15 degrees.
		return hamer.DORotate(new Vector3(0, 0, -15), 0.2f).SetDelay(1.1f);
	}

	private IEnumerator Dust()
	{
		dust.SetActive(true);
		yield return new WaitForSeconds(1);
		dust.SetActive(false);
		yield return null;
	}
}
