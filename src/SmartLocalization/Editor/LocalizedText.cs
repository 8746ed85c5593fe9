/*
 * Keeps a UI Text showing the value for localizedKey. Start fills it in and subscribes to language
 * changes, and OnDestroy unsubscribes if the manager still exists.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
    [RequireComponent(typeof(Text))]
    public class LocalizedText : MonoBehaviour
    { 
        public string localizedKey = "INSERT_KEY_HERE";
        private Text textObject;

        private void Start()
        {
            this.textObject = GetComponent<Text>();
            LanguageManager languageManager = LanguageManager.Instance; 
            languageManager.OnChangeLanguage += new ChangeLanguageEventHandler(OnChangeLanguage);
            OnChangeLanguage(languageManager);
        }

        private void OnDestroy()
        {
            if (LanguageManager.HasInstance)
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method.
                LanguageManager.Instance.OnChangeLanguage -= new ChangeLanguageEventHandler(OnChangeLanguage);
            }
        }

        private void OnChangeLanguage(LanguageManager languageManager)
        {
            // The passed manager is ignored, and the value is read from the singleton instead.
            textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
        }
    }
}
