/*
 * Shows a character message window five seconds after start while preloading level 51, then loads
 * level 51 one second after that window closes.
 */
using UnityEngine;

public class Clip050_1 : MonoBehaviour {

    void Start() {

        Invoke("ShowCharacter", 5f);
    }

    void OnCloseCharacterWindow() {

        UICharacterWindow.Instance.onClose.RemoveAction(OnCloseCharacterWindow);

        Invoke("SetDelay", 1f);
    }

    public void ShowCharacter() {

        GameManager.Instance.Preload(51);

        UIManager.Instance.ShowCharacterWindow(new Vector2(-1.13f, -0.7f), new Vector2(1.1f, 1.5f), "LabelLevel051Notification", 
            UICharacterPages.messagePage, UICharacterSprite.BEAST);

        // The close handler is attached only if the window instance exists; otherwise nothing here
        // loads level 51.
        if (UICharacterWindow.Instance != null) {
            UICharacterWindow.Instance.onClose.AddAction(OnCloseCharacterWindow);
        }
    }

    void SetDelay() {

        GameManager.Instance.LoadLevel(51);
    }
}
