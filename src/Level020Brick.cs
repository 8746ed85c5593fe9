/*
 * Bricks form a chain through prev: a brick lights only when it has no predecessor or its
 * predecessor is lit, and raises onPressed when lit. A wrong tap unlights this brick and,
 * recursively, each earlier brick, so the sequence restarts.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class Level020Brick : TapBehaviour 
{
    public Level020Brick prev; // the previous brick to unlock current

    public GameObject light;
    public event Action onPressed;

    public bool IsPresed { get; private set; }

    public TutorialStar star;

    private const float hideTime = 0.4f;

    void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (!IsPresed)
        {
            // With bricks A, B, C chained in order, tapping C while only A is lit plays an error
            // and unlights C, B and A.
            if (prev == null || prev.IsPresed)
            {
                AudioManager.Instance.PlaySound("OpeningShutters");
                light.SetActive(IsPresed = true);
                if (onPressed != null)
                    onPressed();
            }
            else
            {
                AudioManager.Instance.PlaySound("Error");
                CancelPrev();
            }
        }
    }

    private void CancelPrev()
    {
        light.SetActive(IsPresed = false);
        if (prev != null)
        {
            prev.CancelPrev();
        }
    }

    public void Hide()
    {
        star.Complete();
        light.GetComponent<SpriteRenderer>().DOFade(0, hideTime);
        GetComponent<SpriteRenderer>().DOFade(0, hideTime);
    }
}
