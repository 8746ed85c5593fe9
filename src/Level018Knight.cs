/*
 * Drives the knight guarding the door: two seconds after start its hand swings aside and the
 * dagger becomes usable, and using the dagger drops a tile and enables the handle collider. The
 * handle later calls MoveHand(false) to swing the hand back.
 */
using UnityEngine;
using DG.Tweening;

public class Level018Knight : MonoBehaviour
{
    public SpriteRenderer knightIdle;
    public SpriteRenderer knight;
    public SpriteRenderer tile;
    public Transform hand;
    public Entity daggerEntity;
    public Collider2D handler;

    public TutorialStar starDagger;
    public TutorialStar starHandler;
    
    void Start()
    {
        // The dagger counts as used only within one unit of its target.
        daggerEntity.minDistanceToUse = 1;
        daggerEntity.onUse.AddAction(() => 
        {
            AudioManager.Instance.PlaySound("Iron");
            starDagger.Complete();
            tile.transform.DOShakeScale(0.1f, 0.2f).OnComplete(() =>
            {
                tile.transform.DOLocalMoveY(tile.transform.localPosition.y - 1, 0.6f).SetEase(Ease.InOutExpo);
                tile.DOFade(0, 0.4f).SetDelay(0.2f);
                handler.enabled = true;
            });
        });

        // Invoke finds ShowHand by its name string, so renaming that method silently breaks the
        // delayed swing.
        Invoke("ShowHand", 2);
    }

    void ShowHand()
    {
        MoveHand(true);
    }

    public void MoveHand(bool show)
    {
        AudioManager.Instance.PlaySound("WoodCreak");
        if (show)
        {
            knightIdle.DOFade(0, 0.3f);
            hand.DORotate(new Vector3(0, 0, 5), 0.6f).OnComplete(() =>
            {
                // Hints and the dagger collider appear only after the 0.6-second swing ends.
                starDagger.Show();
                starHandler.Show();
                daggerEntity.GetComponent<Collider2D>().enabled = true;
            });
        }
        else
        {
            starHandler.Complete();
            knightIdle.DOFade(1, 0.3f).SetDelay(0.2f);
            hand.DORotate(new Vector3(0, 0, -86), 0.5f);
        }
    }
}
