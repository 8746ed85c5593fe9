/*
 * Makes a gem that steps through five colours on each tap, with the sprite picked by colour index.
 * After each tap it checks every gem in gems. When all of them match their correct colour, it
 * turns off their colliders and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level028Gem : TapBehaviour {

    public LocationController controller;

    public TutorialStar star;

    public Level028Color correctColor;
    public Level028Color currentColor;

    public Level028Gem[] gems;

    public Sprite[] sprites;

    private void Start()
    {
        star.Show();
        SetColor();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("WoodCrunch");
        // Values 0 to 3 step up by one and anything else goes back to 0, so 2 becomes 3 and 4
        // becomes 0, and sprites needs entries 0 to 4.
        currentColor = (Level028Color)(((byte)currentColor) < 4 ? (byte)currentColor + 1 : 0);
        star.Complete();
        SetColor();

        for(int i = 0; i < gems.Length; i++)
        {
            // Stops at the first gem whose colour is wrong, so nothing further happens on that
            // tap.
            if (!gems[i].IsCorrect)
                return;
        }

        for (int i = 0; i < gems.Length; i++)
        {
            gems[i].GetComponent<Collider2D>().enabled = false;
        }
        controller.CompleteLevel();
    }

    public bool IsCorrect
    {
        get
        {
            return correctColor == currentColor;
        }
    }

    private void SetColor(){
        GetComponent<SpriteRenderer>().sprite = sprites[(byte)currentColor];
    }
}
