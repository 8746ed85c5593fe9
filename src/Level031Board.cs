/*
 * On its one tap the board fades out and activates the cell controller. It then fades in the
 * controller's sprite after 0.3 seconds and calls its Show to light the first cell.
 */
using UnityEngine;
using DG.Tweening;

public class Level031Board : TapBehaviour {

    public TutorialStar star;
    public Level031CellController controller;

    void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        star.Complete();
        GetComponent<Collider2D>().enabled = false;
        GetComponent<SpriteRenderer>().DOFade(0, 0.75f);

        controller.gameObject.SetActive(true);
        controller.GetComponent<SpriteRenderer>().DOFade(1, 0.75f).OnComplete(controller.Show).SetDelay(0.3f);
    }
}
