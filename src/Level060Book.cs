/*
 * Book that, when tapped, moves to the reading spot and shows the large page. If the candle puzzle
 * is complete, it activates the key; otherwise, after one second, it moves back, hides the page
 * and becomes tappable again.
 */
using UnityEngine;
using DG.Tweening;

public class Level060Book : TapBehaviour
{
	public TutorialStar star;
	public Level060CandleController candles;
	public SpriteRenderer bigBook;
	public Level060Key key;

	void Start ()
	{
		star.Show ();
		// The hint dialog is queued only when this level's stored pass state is not a multiple of
		// 3; it opens half a second after the character window runs its events.
		if (PreferencesManager.Instance.GetPassState (GameManager.Instance.currentLocationController.GetLevelID ()) % 3 != 0) {
			EngineEvent presetAction = new EngineEvent ();
			presetAction.AddAction (() => {
				// Invoke looks up Dialog by its name.
				Invoke ("Dialog", .5f);
			});
			UICharacterWindow.Instance.AddedEvents (presetAction);	
		}
	}

	private void Dialog ()
	{
		UIManager.Instance.ShowCharacterWindow (new Vector2 (.9f, -.6f), new Vector2 (-1.15f, 1.7f), "LabelLevel060_2Notification", UICharacterPages.messagePage, UICharacterSprite.FLOWER);
	}

	public override void OnTap (Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound ("Drop");
		GetComponent<Collider2D> ().enabled = false;
		GetComponent<SpriteRenderer> ().DOFade (0, .4f);
		transform.DOMove (new Vector3 (.12f, -1.21f, -.04f), .3f).OnComplete (() => {
			bigBook.DOFade (1, .3f);
			if (candles.IsComplete)
				key.Activate ();
			else {
				transform.DOMove (new Vector3 (2.07f, 1.6f, -.01f), .5f).SetDelay (1f);
				bigBook.DOFade (0, .2f).SetDelay (1f);
				GetComponent<SpriteRenderer> ().DOFade (1, .2f).SetDelay (1f).OnComplete (() => {
					GetComponent<Collider2D> ().enabled = true;
				});
			}
		});
	}
}
