/*
 * Hooks the stones into the inherited value checker. A wrong entry clears every highlight, and
 * completion also disables the stones, completes their stars and completes the level.
 */
using UnityEngine;

public class Level045StonesController : Value
{
    public Level045Stone[] stones;
    public LocationController controller;

    private void Start()
    {
        notCorrectValue.AddAction(OnNotCorrect);
        onComplete.AddAction(OnComplete);
    }

    private void OnNotCorrect()
    {
        for (int i = 0; i < stones.Length; i++)
        {
            stones[i].StoneStateAlpha(false);
        }
    }

    private void OnComplete()
    {
        for (int i = 0; i < stones.Length; i++)
        {
            stones[i].StoneStateAlpha(false);
            stones[i].StoneStateCollider(false);
            stones[i].star.Complete();
        }
        controller.CompleteLevel();
    }
}
