/*
 * Knocks the four table books to the floor one at a time, one for each left slide. When the last
 * book lands, the table stops responding, the key becomes usable and the coin appears. Using the
 * key completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level041Table : Slide
{
    public Transform[] books;
    public Entity keyEntity;
    public TutorialStar starKey;
    public TutorialStar starDoor;
    public Coin coin;
    public Transform door;
    public LocationController controller;

    private int bookId;
    private Vector3[] booksOnFloorPos;

    private void Start()
    {
        // Floor targets are indexed by book, so books needs at least four entries.
        booksOnFloorPos = new Vector3[4];
        booksOnFloorPos[0] = new Vector3(-1f, -1.38f, -0.02f);
        booksOnFloorPos[1] = new Vector3(-1.86f, -1.36f, -0.03f);
        booksOnFloorPos[2] = new Vector3(-1.31f, -1.38f, -0.04f);
        booksOnFloorPos[3] = new Vector3(-1.2f, -1.2f, -0.05f);

        starKey.Show();
        starDoor.Show();

        onLeftSlide.AddAction(OnSlide);
        keyEntity.minDistanceToUse = 1f;
        keyEntity.onUse.AddAction(() =>
        {
            starKey.Complete();
            starDoor.Complete();

            AudioManager.Instance.PlaySound("Unlock");
            door.DOShakeScale(0.1f, 0.1f, 10, 90, true);
            controller.CompleteLevel();
        });
    }

    private void OnSlide()
    {
        // Slides after the fourth, until the table is disabled, find no book left.
        if (bookId > 3) return;
        AudioManager.Instance.PlaySound("AxeHit");
        // The x move runs for 0.3 s, and the full move starts after 0.2 s, so the two tweens
        // overlap on x.
        books[bookId].DOLocalMoveX(booksOnFloorPos[bookId].x, 0.3f);
        books[bookId].DOLocalMove(booksOnFloorPos[bookId], 0.5f).SetDelay(0.2f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound("Drop");
            // bookId is read when the tween ends, after the increment below, so after the fourth
            // slide it holds 4.
            if (bookId > 3)
            {
                enabled = false;
                GetComponent<Collider2D>().enabled = false;
                keyEntity.GetComponent<Collider2D>().enabled = true;
                coin.ShowCoin();
            }
        });
        bookId++;
    }
}
