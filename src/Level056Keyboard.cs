/*
 * On the correct password, the keyboard disables its collider, completes its star and shakes its
 * scale. It then fades out, dims the glows the eye lit, shows the key and lock stars, and enables
 * the key's collider.
 */
using DG.Tweening;
using UnityEngine;

public class Level056Keyboard : Keyboard
{
	public Collider2D key;

	public TutorialStar starKey;
	public TutorialStar starLock;
	public TutorialStar star;
	public SpriteRenderer[] glows;

	public override void OnCorrectPassword()
	{
		GetComponent<Collider2D>().enabled = false;
		AudioManager.Instance.PlaySound("Unlock");
		star.Complete();
		// The final true makes DOTween snap the shaken values to whole numbers.
		transform.DOShakeScale(0.3f, new Vector3(0.5f, 0.5f, 0), 10, 90, true)
				 .OnComplete(() =>
						 {
							 GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() =>
															 {
																 starLock.Show();
																 starKey.Show();
																 for (int i = 0; i < glows.Length; i++)
																 {
																	 glows[i].DOFade(0f, 0.5f);
																 }
																 key.enabled = true;
															 });
						 });
	}
}
