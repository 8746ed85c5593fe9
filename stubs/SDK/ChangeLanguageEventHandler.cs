// Stand-in for the SmartLocalization plugin's ChangeLanguageEventHandler: the handler of LanguageManager.OnChangeLanguage.
namespace SmartLocalization
{
	public delegate void ChangeLanguageEventHandler (LanguageManager languageManager);
}
