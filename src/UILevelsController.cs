/*
 * Gathers each stage's level buttons into one flat array with nine slots per stage. A tenth of a
 * second after start it refreshes every button and cloud. It then tweens this panel vertically so
 * the last opened level comes into view.
 */
using DG.Tweening;
using UnityEngine;

public class UILevelsController : MonoBehaviour
{
    public Transform[] stages;
    public UILevelButton[] buttons { get; private set; }
    public UIClouds[] clouds;

    private const int maxLevelOnStage = 9;

    private void Start()
    {
        buttons = new UILevelButton[stages.Length * maxLevelOnStage];

        for (int i = 0; i < stages.Length; i++)
        {
            // j starts at the stage's last slot and counts down, so for stage 1 the first tagged
            // child lands at index 17. Untagged children use no slot.
            for (int j = maxLevelOnStage - 1, k = 0; k < stages[i].childCount; k++)
            {
                if (stages[i].GetChild(k).tag.Equals("UILevelButton"))
                {
                    buttons[i * maxLevelOnStage + j] = stages[i].GetChild(k).GetComponent<UILevelButton>();
                    j--;
                }
            }
            
        }

        // Invoke finds the method by name, so renaming UpdateLevelButtons means changing this
        // string too.
        Invoke("UpdateLevelButtons", 0.1f);

    }

    public void UpdateLevelButtons()
    {
        for (int i = 1; i <= buttons.Length; i++)
        {
            buttons[i - 1].UpdateButtonState();
        }

        for (int i = 0; i < clouds.Length; i++)
        {
            clouds[i].UpdateCloudsState();
        }

        MoveToLastOpenedDoor();
    }

    private void MoveToLastOpenedDoor()
    {
        var lastOpenedLevel = PreferencesManager.Instance.GetLastOpenedLevelID();

        if (lastOpenedLevel >= 5)
        {
            if (lastOpenedLevel == 55)
            {
                transform.DOLocalMoveY(-480, 1).SetDelay(1).SetEase(Ease.InOutExpo);
            }
            else if (lastOpenedLevel == 45)
            {
                transform.DOLocalMoveY(230, 1).SetDelay(1).SetEase(Ease.InOutExpo);
            }
            else
            {
                // Level IDs are 1-based. Level 18 gives 18 / 9 = 2 with remainder 0, so stage 1
                // and button index 17.
                var stageID = lastOpenedLevel / maxLevelOnStage;

                if (lastOpenedLevel % maxLevelOnStage == 0)
                {
                    stageID -= 1;
                }

                // Negating the stage offset and the button's offset within it brings that button
                // to this panel's origin. The move then goes a further 100 units down.
                float targetY = -stages[stageID].transform.localPosition.y - buttons[lastOpenedLevel - 1].transform.localPosition.y;

                transform.DOLocalMoveY(targetY - 100, 1).SetDelay(1).SetEase(Ease.InOutExpo);
            }
        }
    }
}
