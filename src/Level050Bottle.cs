/*
 * Using the sword drops, tilts and fades in the bottle. Once the bottle is visible, the door hint
 * shows and the bottle becomes draggable, with its landing spot as its start position so a reset
 * returns it there.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level050Bottle : MonoBehaviour
{
    public TutorialStar doorStar;
    public Entity sword;
    public SpriteRenderer bottle;

    private const float fallTime = 0.5f;

    private void Start()
    {
        sword.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Drop");

            transform.DOMoveY(-2.7f, fallTime);
            transform.DORotate(new Vector3(0, 0, -23), fallTime);
            bottle.DOFade(1, fallTime).OnComplete(() =>
            {
                doorStar.Show();
                GetComponent<Collider2D>().enabled = true;
                GetComponent<Entity>().startPosition = transform.position;
            });
        });
    }
}
