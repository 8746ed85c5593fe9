/*
 * Opens and closes a radial menu. Opening shows a half-faded backdrop and slides the main and
 * more-games buttons. When that slide ends, the wrapper spins and the buttons fan out to a ring of
 * radius 100. Closing reverses these steps. isOpenMenu turns true as soon as opening begins, but
 * it only turns false after the backdrop fade-out completes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIMainMenuButton : UIButton
{
    public RectTransform[] buttons;
    public RectTransform mainButton;
    public RectTransform moreGameButton;
    public RectTransform buttonsWrapper;
    public Image backHover;

    private bool isOpenMenu;
    private float buttonsAngle;

    void Start()
    {
        // With 7 buttons the step is 51.43, so the ring closes evenly.
        buttonsAngle = 360f / buttons.Length;
    }

    public void MenuButtons()
    {
        AudioManager.Instance.PlaySound("MenuClick");

        // The flag is only cleared at the end of closing, so a click during the close animation
        // runs the close branch again.
        if (!isOpenMenu)
        {
            isOpenMenu = true;
            mainButton.DOKill();

            //ON
            backHover.gameObject.SetActive(true);
            backHover.DOKill();
            backHover.DOFade(0.5f, 0.3f);

            mainButton.DOLocalMove(new Vector3(0, -35, 0), 0.3f).SetEase(Ease.InOutExpo);
            moreGameButton.gameObject.SetActive(true);
            moreGameButton.DOLocalMoveY(-270, 0.3f).SetEase(Ease.InOutExpo).OnComplete(() =>
            {
                buttonsWrapper.gameObject.SetActive(true);
                buttonsWrapper.DORotate(new Vector3(0, 0, -360), 0.3f, RotateMode.FastBeyond360);

                for (int i = 0; i < buttons.Length; i++)
                {
                    // Converts degrees to radians. With 7 buttons, button 2 sits at 102.86°, about
                    // 1.795 rad.
                    float rad = buttonsAngle * i * Mathf.PI / 180;
                    ButtonsState(i, rad, true);
                }
            });
        }
        else if (isOpenMenu)
        {
            mainButton.DOKill();
            buttonsWrapper.DORotate(new Vector3(0, 0, 360), 0.3f, RotateMode.FastBeyond360);

            for (int i = 0; i < buttons.Length; i++)
            {
                ButtonsState(i, 0, false);
            }
            // The 0.3 s delay lines up with the wrapper's reverse spin, and the wrapper is hidden
            // in OnStart once it ends.
            moreGameButton.DOLocalMoveY(-430, 0.3f).SetDelay(0.3f).SetEase(Ease.InOutExpo).OnStart(() =>
            {
                buttonsWrapper.gameObject.SetActive(false);
                mainButton.DOLocalMove(new Vector3(-190, -290, 0), 0.3f).SetEase(Ease.InOutExpo);

                //OFF
                backHover.DOKill();
                backHover.DOFade(0, 0.3f).OnComplete(() =>
                {
                    isOpenMenu = false;
                    moreGameButton.gameObject.SetActive(false);
                    backHover.gameObject.SetActive(false);
                });
            });
        }
    }

    private void ButtonsState(int id, float rad, bool isShow)
    {
        if (isShow)
        {
            // Each button starts 0.05 s after the one before, so index 6 begins at 0.3 s.
            buttons[id].DOLocalMove(GetCoordinate(1, rad), 0.1f).SetDelay(0.05f * id);
        }
        else
        {
            buttons[id].DOLocalMove(Vector2.zero, 0.1f).SetDelay(0.05f * id);
        }
    }

    private Vector2 GetCoordinate(int radius, float angle)
    {
        // Using Sin for x and Cos for y puts angle 0 straight up: 0 gives (0, 100) and π/2 gives
        // (100, 0), so the ring runs clockwise.
        return new Vector2(radius * Mathf.Sin(angle) * 100, radius * Mathf.Cos(angle) * 100);
    }

    public void OpenMoreGamesWindow()
    {
        UIManager.Instance.ShowWindow("MoreGameWindow");
    }
}
