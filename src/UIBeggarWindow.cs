/*
 * Two-page rating prompt: Like swaps the like page for the rate page, and Rate records the prompt,
 * starts rating and closes.
 */
using UnityEngine;

public class UIBeggarWindow : UIWindow
{
    public GameObject ratePage;
    public GameObject likePage;

    public void Rate()
    {
        PreferencesManager.Instance.ShowBeggar();
        GameManager.Instance.Rate();
        Close();
    }

    public void Like()
    {
        likePage.SetActive(false);
        ratePage.SetActive(true);
    }
}
