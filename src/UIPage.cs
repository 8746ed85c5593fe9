/*
 * Pairs a page identifier with a reference to its preceding page.
 */
using UnityEngine;

public class UIPage : MonoBehaviour
{
    public UIPage previousPage;
    public UIManager.Page page;
}
