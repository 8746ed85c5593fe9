/*
 * Board that toggles with the door and collects the gem's shards. Level079Door's tap calls Show.
 * Tapping the board before the gem is broken hides the board and re-enables the door's collider.
 * If the gem is already broken when the board appears, it reveals the shards instead. Each used
 * shard calls Add, and the seventh call finishes the door and completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level079Board : TapBehaviour
{
    public Level079Gem gem;
    public Level079Door door;
    public TutorialStar doorStar;
    public Level079Shard[] shards;
    public SpriteRenderer shadow;

    public LocationController controller;

    const byte required = 7;
    byte current;

    public override void OnTap(Vector2 tapPosition)
    {
        // Once the gem is broken, the board no longer hides on tap.
        if (gem.IsBroken) return;

        // The collider is disabled so the board can't be tapped again while fading. Show
        // re-enables it.
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Drop");
        GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() =>
        {
            door.GetComponent<Collider2D>().enabled = true;
        });
    }

    public void Show()
    {
        GetComponent<SpriteRenderer>().DOFade(1, 0.3f).OnComplete(() =>
        {
            if (!gem.IsBroken)
            {
                GetComponent<Collider2D>().enabled = true;
            }
            else
            {
                doorStar.Complete();
                for (int i = 0; i < shards.Length; i++) shards[i].Show();
                shadow.DOFade(0.7f, 0.3f);
            }
        });
    }

    public void Add()
    {
        // current is a byte with no upper clamp. Each call that reaches 7 or more plays the sound
        // and schedules Complete again.
        if (++current >= required)
        {
            AudioManager.Instance.PlaySound("Combine");
            // Invoke looks the method up by name, so renaming Complete silently breaks the level's
            // completion one second after the last shard.
            Invoke("Complete", 1);
        }
    }

    private void Complete()
    {
        for (int i = 0; i < shards.Length; i++)
        {
            shards[i].GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
            shards[i].GetComponent<Collider2D>().enabled = false;
        }

        shadow.DOFade(0, 0.3f);
        door.Complete();
        // The level completes only after the board's own 0.3 s fade ends.
        GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(controller.CompleteLevel);
    }
}
