/*
 * Runs the knight's dagger sequence. Two seconds after Start, the hand turns and the dagger
 * becomes usable. Using the dagger on the tile drops the tile, enables the helmet and moves the
 * dagger's target to the wall patch. Using it there drops the patch and sets IsWallPatchOpened.
 * The dagger's onUse callback picks the step by the object it was used on.
 */
using DG.Tweening;
using UnityEngine;

public class Level082Knight : MonoBehaviour
{
    public Transform hand;
    public Transform wallPath;

    public Entity daggerEntity;
    public TutorialStar starDagger;
    public TutorialStar tileStar;
    public TutorialStar helmetStar;
    public TutorialStar wallStar;

    public SpriteRenderer knightIdle;
    public SpriteRenderer knight;

    public SpriteRenderer tile;
    public Collider2D helmet;

    public bool IsWallPatchOpened { get; private set; }

    private void Start()
    {
        daggerEntity.IsDestroy = false;
        daggerEntity.minDistanceToUse = 1f;
        daggerEntity.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Iron");

            // Any target other than the tile is handled as the wall patch.
            if (daggerEntity.usedObj == tile.transform)
            {
                OpenTile();
            }
            else
            {
                OpenWallPatch();
            }
        });

        Invoke(nameof(ShowHand), 2);
    }

    private void ShowHand()
    {
        AudioManager.Instance.PlaySound("WoodCreak");
        knightIdle.DOFade(0, 0.3f);
        hand.DORotate(new Vector3(0, 0, 5), 0.6f).OnComplete(() =>
        {
            starDagger.Show();
            tileStar.Show();

            // The dagger's collider is enabled here, after the hand animation ends.
            daggerEntity.GetComponent<Collider2D>().enabled = true;
        });
    }

    private void OpenTile()
    {
        knightIdle.DOFade(1, 0.3f).SetDelay(0.2f);
        hand.DORotate(new Vector3(0, 0, -86), 0.5f);
        tileStar.Complete();
        tile.transform.DOShakeScale(0.1f, 0.2f).OnComplete(() =>
        {
            tile.transform.DOLocalMoveY(tile.transform.localPosition.y - 1f, 0.6f).SetEase(Ease.InOutExpo);
            tile.DOFade(0, 0.4f).SetDelay(0.2f);

            helmetStar.Show();
            helmet.enabled = true;
            wallStar.Show();

            // The wall patch replaces the tile among the dagger's objects, and IsDestroy is
            // switched on for this second use before the dagger returns to its start position.
            daggerEntity.objects.Add(wallPath);
            daggerEntity.objects.Remove(tile.transform);

            daggerEntity.IsDestroy = true;
            daggerEntity.transform.DOMove(daggerEntity.startPosition, 0.3f);
        });
    }

    private void OpenWallPatch()
    {
        wallStar.Complete();
        // The wall patch drops one unit from where it is, as the tile did.
        wallPath.DOLocalMoveY(wallPath.localPosition.y - 1f, 0.6f).SetEase(Ease.InOutExpo);
        wallPath.GetComponent<SpriteRenderer>().DOFade(0, 0.4f).SetDelay(0.2f);
        IsWallPatchOpened = true;
    }
}
