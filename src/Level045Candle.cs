/*
 * Putting out the candle, which can happen once, darkens the scene. When the overlay reaches 0.4
 * alpha, the letters fade in one by one and all stones become tappable.
 */
using DG.Tweening;
using UnityEngine;

public class Level045Candle : TapBehaviour
{
    public GameObject torch;
    public SpriteRenderer candleLight;
    public SpriteRenderer darkOverlay;
    public SpriteRenderer[] letters;

    public Level045StonesController controller;

    public override void OnTap(Vector2 tapPosition)
    {
        // Disabling the collider makes the tap work only once.
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("AxeHit");
        torch.SetActive(false);
        candleLight.DOFade(0, 0.5f);

        darkOverlay.DOFade(0.4f, 0.55f).OnComplete(() =>
        {
            ShowLetters();
            ActivateStones();
        });
    }

    private void ShowLetters()
    {
        for (int i = 0; i < letters.Length; i++)
        {
            // Each letter starts 0.3 s after the previous one, so the third letter begins at 0.6
            // s.
            letters[i].DOFade(0.4f, 0.3f).SetDelay(i * 0.3f);
        }
    }

    private void ActivateStones()
    {
        for (int i = 0; i < controller.stones.Length; i++)
        {
            controller.stones[i].StoneStateCollider(true);
        }
    }
}
