using DG.Tweening;
using UnityEngine;

/// <summary>
/// Character whose colors are filled in from the vessel and who is finished by shaking the phone.
/// Start shows three dialog windows in turn. Shaking stays off (active is false) until AddColor has
/// been called three times. The completed shake fades in the final parts, fades out the three color
/// layers, and completes the level when the yellow fade ends.
/// </summary>
public class Level081Beaty : ShakePhone
{
    public TutorialStar star;
    public SpriteRenderer pink;
    public SpriteRenderer red;
    public SpriteRenderer yellow;
    public SpriteRenderer[] parts;
    public Level081Vessel vessel;

    public LocationController controller;

    /// <summary>
    /// Counts AddColor calls, not distinct colors.
    /// </summary>
    byte count;
    const float fadeTime = 0.3f;

    int dialogId;

    public override void Start()
    {
        // Dialog runs before base.Start, so the first window is requested before the ShakePhone
        // setup.
        Dialog();

        base.Start();
        // active is set after base.Start so that it overrides whatever the base sets.
        active = false;

        star.Show();

        onShakeComplete += () =>
        {
            AudioManager.Instance.PlaySound("Combine");

            for (int i = 0; i < parts.Length; i++)
            {
                parts[i].DOFade(1, fadeTime);
            }

            red.DOFade(0, fadeTime);
            pink.DOFade(0, fadeTime);
            // Only the yellow fade's completion completes the level. All the fades last fadeTime,
            // so they end together.
            yellow.DOFade(0, fadeTime).OnComplete(controller.CompleteLevel);
        };
    }

    /// <summary>
    /// Shows the window for the current dialogId and hooks a fresh close event to it. Closing
    /// increments dialogId and re-invokes Dialog 0.5 s later by name while the id is 2 or less.
    /// Trace: id 0 shows the first window, closing it makes 1 and shows the second, 2 shows the
    /// third, and closing that makes 3 and stops.
    /// </summary>
    private void Dialog()
    {
        EngineEvent onWindowClose = new EngineEvent();
        onWindowClose.AddAction(() => 
        {
            dialogId++;

            if (dialogId <= 2)
            {
                Invoke("Dialog", 0.5f);
            }
        });

        switch (dialogId)
        {
            case 0:
                UIManager.Instance.ShowCharacterWindow(new Vector2(0.9f, -0.6f),
                new Vector2(-1.15f, 1.7f), "LabelLevel081_1Notification", UICharacterPages.messagePage, UICharacterSprite.FLOWER);
                break;
            case 1:
                UIManager.Instance.ShowCharacterWindow(new Vector2(-1.13f, -0.7f),
                    new Vector2(1.15f, 1.7f), "LabelLevel081_2Notification", UICharacterPages.messagePage, UICharacterSprite.BEAST);
                break;
            case 2:
                UIManager.Instance.ShowCharacterWindow(new Vector2(0.9f, -0.6f),
                    new Vector2(-1.15f, 1.7f), "LabelLevel081_3Notification", UICharacterPages.messagePage, UICharacterSprite.FLOWER);
                break;           
        }
        // A new EngineEvent is created on each call, so each window gets its own close handler.
        UICharacterWindow.Instance.AddedEvents(onWindowClose);
    }

    public void AddColor(Level081Color color)
    {
        switch (color)
        {
            case Level081Color.Red:
                red.DOFade(1, 0.4f);
                red.transform.DOShakeScale(0.4f, new Vector3(0.3f, 0.3f, 0), 10, 90, true);
                break;
            case Level081Color.Pink:
                pink.DOFade(1, 0.4f);
                pink.transform.DOShakeScale(0.4f, new Vector3(0.3f, 0.3f, 0), 10, 90, true);
                break;
            case Level081Color.Yellow:
                yellow.DOFade(1, 0.4f);
                yellow.transform.DOShakeScale(0.4f, new Vector3(0.3f, 0.3f, 0), 10, 90, true);
                break;
        }

        // Any three calls enable shaking, even if a color repeats. The third call also completes
        // the star and deactivates the vessel.
        if (++count >= 3)
        {
            active = true;
            vessel.Deactivate();
            star.Complete();
        }
    }
}
