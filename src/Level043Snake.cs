/*
 * A snake puzzle driven by device tilt. A tap pulses the snake, and after that Update samples the
 * accelerometer every 2 seconds and swings the snake to +10 or -10 degrees. Only swings that
 * change direction are counted. Ten counted swings return the snake to zero rotation and squash
 * it, which enables the key collider. Using the key completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level043Snake : MonoBehaviour
{
    public Collider2D booksCollider;
    public Collider2D keyCollider;
    public TutorialStar starDoor;
    public TutorialStar starKey;
    public Entity keyEntity;
    public Transform door;
    public LocationController controller;

    private bool isShow;
    private bool isLeft;
    private bool isComplete;
    private float angle;
    private float tempAngle;
    private float timer;
    private int count;

    private void Start()
    {
        keyEntity.minDistanceToUse = 0.7f;
        keyEntity.onUse.AddAction(() =>
        {
            starDoor.Complete();
            starKey.Complete();

            AudioManager.Instance.PlaySound("Unlock");
            door.DOShakeScale(0.1f, 0.1f, 10, 90, true);
            controller.CompleteLevel();
        });

        starDoor.Show();
        starKey.Show();
    }

    /// <summary>
    /// isShow is set only after the grow and shrink finish, so tilt input is not read during the
    /// pulse.
    /// </summary>
    public void OnTap()
    {
        if (!isShow)
        {
            AudioManager.Instance.PlaySound("Snake");
            booksCollider.enabled = false;
            transform.DOScale(1.2f, 0.2f).OnComplete(() =>
            {
                transform.DOScale(1f, 0.3f).OnComplete(() =>
                {
                    isShow = true;
                });
            });
        }
    }

    private void Update()
    {
        if (isShow && !isComplete)
        {
            // timer starts at 0, so the first sample happens on the first frame after isShow is
            // set.
            if (timer <= 0)
            {
                timer = 2;
                tempAngle = angle = Mathf.Atan2(Input.acceleration.x * Mathf.PI, Input.acceleration.y * Mathf.PI);
                angle = angle * Mathf.Rad2Deg + 180;
                angle = Mathf.LerpAngle(tempAngle, angle, 0.9f);
                // Values between -20 and 20 leave the snake where it is. Values beyond them map to
                // a fixed 10 or -10 degree target.
                if (angle > 20)
                {
                    angle = 10;
                    Rotate(angle);
                }
                else if (angle < -20)
                {
                    angle = -10;
                    Rotate(angle);
                }
            }
            // Once isComplete is set, Update skips this block, so the finishing animation runs
            // once.
            if (count >= 10)
            {
                // Killing without completion drops a swing in progress, so it is never counted.
                transform.DOKill(false);
                isComplete = true;
                transform.DORotate(Vector3.zero, 1f).OnComplete(() =>
                {
                    transform.DOScale(new Vector3(0.6f, 0.3f, 1f), 0.5f).OnComplete(() =>
                    {
                        keyCollider.enabled = true;
                    });
                });
            }
            timer -= Time.deltaTime;
        }
    }

    /// <summary>
    /// The 2 s rotation matches the 2 s sampling interval. DOKill(true) finishes any running
    /// rotation at once before the new one starts.
    /// </summary>
    private void Rotate(float angle)
    {
        transform.DOKill(true);
        transform.DORotate(new Vector3(0, 0, angle), 2).OnComplete(() =>
        {
            // isLeft holds the side last counted, starting false. The first +10 swing counts, then
            // only a -10 swing can count, and so on. Ten counts means five full back-and-forth
            // cycles.
            if (angle >= 10f)
            {
                if (!isLeft)
                {
                    isLeft = true;
                    count++;
                    AudioManager.Instance.PlaySound("Accept");
                }
            }
            else if (angle <= -10f)
            {
                if (isLeft)
                {
                    isLeft = false;
                    count++;
                    AudioManager.Instance.PlaySound("Accept");
                }
            }
        });
    }
}
