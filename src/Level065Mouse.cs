/*
 * Runs a two-message dialogue on start, then lets the mouse be tapped. Each Dialog call shows the
 * window for the current dialogId and registers a close event. That event increments dialogId and
 * calls Dialog again after 0.55 s while the id is 2 or less. A tap walks the mouse over and then
 * enables the left column and its star.
 */
using UnityEngine;
using DG.Tweening;

public class Level065Mouse : TapBehaviour
{
    public TutorialStar star;
    public TutorialStar leftColumnStar;
    public Collider2D leftColumn;

    /// <summary>
    /// The ids 0 and 1 show message windows, and 2 enables the mouse for tapping.
    /// </summary>
    private int dialogId;

    private void Start()
    {
        Dialog();
    }

    private void Dialog()
    {
        // Each call builds a new close event that carries one increment.
        EngineEvent onWindowClose = new EngineEvent();
        onWindowClose.AddAction(() => 
        {
            dialogId++;
            // Trace: closing the first window gives 1 and shows the second; closing that gives 2
            // and enables the tap. A later close gives 3, which stops the chain.
            if (dialogId <= 2) Invoke("Dialog", 0.55f);
        });

        switch (dialogId)
        {
            case 0:
                UIManager.Instance.ShowCharacterWindow(new Vector2(0.9f, -0.6f), new Vector2(-1.15f, 1.7f), "LabelLevel065_1Notification", UICharacterPages.messagePage, UICharacterSprite.FLOWER);
                break;
            case 1:
                UIManager.Instance.ShowCharacterWindow(new Vector2(-1.13f, -0.7f), new Vector2(1.15f, 1.7f), "LabelLevel065_2Notification", UICharacterPages.messagePage, UICharacterSprite.BEAST);
                break;
            case 2:
                GetComponent<Collider2D>().enabled = true;
                star.Show();
                break;
        }

        // Registered in case 2 as well, even though that case shows no window.
        UICharacterWindow.Instance.AddedEvents(onWindowClose);
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Mouse");
        // The left column is enabled only after the 0.5 s walk ends.
        transform.DOMove(new Vector3(-1.18f, -1.59f, -0.015f), 0.5f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound("Mouse");
            leftColumn.enabled = true;
            leftColumnStar.Show();
        });
    }
}
