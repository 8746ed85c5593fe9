/*
 * Called when a slot gets its right gem: plays a sound and cross-fades the vitrage out and the
 * glass contents in.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level049Vase : MonoBehaviour
{
    public SpriteRenderer vitrage;
    public SpriteRenderer inGlass;

    private const float fadeTime = 0.5f;

    public void Correct()
    {
        AudioManager.Instance.PlaySound("Combine");
        
        vitrage.DOFade(0, fadeTime);
        inGlass.DOFade(1, fadeTime);
        
    }
}
