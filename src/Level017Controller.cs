/*
 * Completes the level once every puzzle part reports complete: CheckPuzzle scans the parts, and
 * CompleteLevel shakes, fades out the parts and mosaic, and notifies the location controller.
 */
using UnityEngine;
using DG.Tweening;

public class Level017Controller : MonoBehaviour
{
    public Level017PuzzlePart[] parts;
    public LocationController controller;
    public SpriteRenderer mosaicField;

    public void CheckPuzzle()
    {
        if (!controller.IsCompleteLevel())
        {
            // The loop stops at the first incomplete part, and reaching the last index means all
            // passed; with zero parts it never runs and nothing completes.
            for (int i = 0; i < parts.Length; i++)
            {
                if (!parts[i].IsComplete)
                    break;
                if (i == parts.Length - 1)
                    CompleteLevel();
            }
        }
    }

    private void CompleteLevel()
    {
        AudioManager.Instance.PlaySound("Unlock");
        transform.DOShakeScale(0.2f, 0.2f).OnComplete(() =>
        {
            for (int i = 0; i < parts.Length; i++)
                parts[i].Hide();
            mosaicField.DOFade(0, 1);
            controller.CompleteLevel();
        });
    }
}
