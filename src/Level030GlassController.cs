/*
 * Runs a memory game of several melodies. PlayMusic waits 2 seconds, rings the glasses named by
 * the current melody's digits one noteInterval apart, and then sets IsActive. Each value a glass
 * sends is appended and checked as a prefix of the melody. A mismatch plays an error sound and
 * replays the same melody. An exact match moves to the next melody, played 0.2 seconds faster per
 * note. After the last melody, the glasses, coin, table and curtain fade out and the level
 * completes.
 */
using UnityEngine;
using DG.Tweening;

public class Level030GlassController : MonoBehaviour {

    /// <summary>
    /// Each string is a melody of digits, and each digit is read on its own as an index into
    /// glasses, so only indices 0 to 9 can be used.
    /// </summary>
    public string[] validValue;
    public bool IsActive { get; private set; }

    public Level030Glass[] glasses;

    public LocationController controller;

    public SpriteRenderer curtain;
    public SpriteRenderer table;

    public Coin coin;

    /// <summary>
    /// Index of the melody being played or entered.
    /// </summary>
    private int valueState;
    private string currentValue;
    /// <summary>
    /// Seconds between notes: 1 for the first melody, then 0.8, then 0.6.
    /// </summary>
    private float noteInterval = 1;

    void Start () {
        // Taps are ignored until the first playback has finished.
        IsActive = false;
        StartCoroutine(PlayMusic());
	}

    private void NotCorrect()
    {
        IsActive = false;
        AudioManager.Instance.PlaySound("Error");
        // valueState is unchanged, so the same melody is played again.
        currentValue = string.Empty;
        StartCoroutine(PlayMusic());
    }

    public void PutValue(string value)
    {
        currentValue += value;

        // The length check comes first so that the Substring below never reads past the end of the
        // melody.
        if (currentValue.Length > validValue[valueState].Length)
        {
            NotCorrect();
        }
        else if (!validValue[valueState].Substring(0, currentValue.Length).Equals(currentValue))
        {
            NotCorrect();
        }
        else if(validValue[valueState].Equals(currentValue))
        {
            // Input stays blocked while the next melody plays or the final fades run.
            IsActive = false;
            if (valueState == validValue.Length - 1)
                OnAllComplete();
            else
            {
                ++valueState;
                noteInterval -= 0.2f;
                currentValue = string.Empty;
                StartCoroutine(PlayMusic());
            }
            // Played whether the player moves to the next melody or finishes the game.
            AudioManager.Instance.PlaySound("Magic");
        }
    }

    public System.Collections.IEnumerator PlayMusic()
    {
        yield return new WaitForSeconds(2);
        for (int i = 0; i < validValue[valueState].Length; i++)
        {
            glasses[int.Parse(validValue[valueState].Substring(i, 1))].MakeSound();
            yield return new WaitForSeconds(noteInterval);
        }

        // Only set once every note has rung, so taps during playback are ignored.
        IsActive = true;
        yield break;
    }

    private void OnAllComplete()
    {
        for (int i = 0; i < glasses.Length; i++)
        {
            glasses[i].star.Complete();
            glasses[i].GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
        }

        coin.GetComponent<Collider2D>().enabled = false;
        coin.GetComponent<SpriteRenderer>().DOFade(0, 0.5f);

        table.DOFade(0, 0.5f).OnComplete(() => {
            curtain.DOFade(0, 0.5f).OnComplete(() => {
                controller.CompleteLevel();
                enabled = false;
            });
        });
    }
}
