/*
 * When the last brick of the chain is lit, Show fades out all bricks, tints the door white and
 * then opens it and registers it as a key target. Using the key completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level020Door : MonoBehaviour 
{
    public GameObject opened;
    public Level020Brick[] bricks;
    public Level020Brick last;
    public Entity keyEntity;
    public LocationController controller;

    public TutorialStar starLock;
    public TutorialStar starKey;

    private const float showTime = 0.4f;

    void Start()
    {
        last.onPressed += Show;

        keyEntity.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");
            starKey.Complete();
            starLock.Complete();
            controller.CompleteLevel();
        });
    }

    public void Show()
    {
        AudioManager.Instance.PlaySound("Magic");
        for (int i = 0; i < bricks.Length; i++)
            bricks[i].Hide();
        GetComponent<SpriteRenderer>().DOColor(Color.white, showTime).SetDelay(0.3f).OnComplete(()=>
        {
            opened.SetActive(true);
            // The door is added as a key target only after it has opened.
            keyEntity.objects.Add(transform);
            starKey.Show();
            starLock.Show();
        });
    }
}
