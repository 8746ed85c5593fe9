/*
 * A key steered by tilting the device: each frame the accelerometer x and y, scaled by 1.5, push
 * its rigidbody until it drops below local y zero. Then physics stops and it settles at a fixed
 * height, and only after the rotation tween ends does it become a draggable key whose use shakes
 * and fades the lock and then completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level023Key : MonoBehaviour 
{
    public LocationController controller;

    public TutorialStar starLock;
    public TutorialStar starKey;

    public Transform @lock;

    private bool isComplete;
    private Entity keyEntity;

    private const float force = 20;

    void Start()
    {
        keyEntity = GetComponent<Entity>();
        starLock.Show();
    }

    void Update()
    {
        if (!isComplete)
        {
            Vector3 dir = new Vector3(Input.acceleration.x * 1.5f, Input.acceleration.y * 1.5f, 0.0f);
            GetComponent<Rigidbody2D>().AddForce(dir);

            // isComplete makes this landing block run once; without it every frame would restart
            // the tweens and stack more drag and use actions.
            if (transform.localPosition.y < 0)
            {
                isComplete = true;
                GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
                GetComponent<PolygonCollider2D>().enabled = false;
                transform.DOLocalMoveY(-2.27f, 0.5f);
                transform.DOScale(1, 0.3f);
                transform.DORotate(new Vector3(0, 0, 0), 0.5f).OnComplete(()=>
                {
                    AudioManager.Instance.PlaySound("Drop");
                    starKey.Show();
                    transform.DOShakeScale(0.2f, 0.1f);
                    keyEntity.enabled = true;
                    GetComponent<BoxCollider2D>().enabled = true;
                    // The landed spot becomes the drag start, since the key no longer sits where
                    // it began.
                    keyEntity.startPosition = transform.position;
                    keyEntity.onBeginDrag += starKey.Complete;
                    keyEntity.onUse.AddAction(() =>
                    {
                        starLock.Complete();
                        AudioManager.Instance.PlaySound("Unlock");
                        @lock.DOShakeRotation(0.5f, new Vector3(0, 0, 15)).OnComplete(() =>
                        {
                            @lock.GetComponent<SpriteRenderer>().DOFade(0, 0.5f).OnComplete(controller.CompleteLevel);
                        });
                    });
                });
            }
        }
    }
}
