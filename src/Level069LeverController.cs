/*
 * Checks lever pulls against correctSequence. current counts consecutive correct pulls, and a
 * wrong pull resets it with an error sound. When the sequence is complete, both levers lock, the
 * lattice shakes and drops away, and the book is disabled. The jar is then set up so that using it
 * puts out the fire, starts steam and activates the key.
 */
using UnityEngine;
using DG.Tweening;

public class Level069LeverController : MonoBehaviour
{
    public Level069LeverPosition[] correctSequence;
    public Level069Lever left;
    public Level069Lever right;
    public SpriteRenderer lattice;
    public SpriteRenderer fire;
    public ParticleSystem fireParticlesL;
    public ParticleSystem fireParticlesR;
    public ParticleSystem steam;
    public TutorialStar fireStar;
    public TutorialStar bookStar;
    public Collider2D book;
    public Entity jar;
    public Level069Key key;

    /// <summary>
    /// Number of correct pulls in a row, which is also the index of the next expected position.
    /// </summary>
    private byte current;

    public bool TapLever(Level069LeverPosition pos)
    {
        // With a sequence like [L, R, R], three correct taps complete it. A lever still swinging
        // when the sequence completes counts for nothing.
        if (current >= correctSequence.Length)
            return false;
        // Returns true only for a pull that matches the next expected position.
        if (pos == correctSequence[current])
        {
            if (++current >= correctSequence.Length)
                Complete();
            return true;
        }
        
        // The wrong pull does not start a new attempt. With [L, R, R], pulling L then L leaves
        // current at 0, not 1.
        Reset();
        return false;
    }

    private void Reset()
    {
        current = 0;
        AudioManager.Instance.PlaySound("Error");
    }

    private void Complete()
    {
        left.Deactivate();
        right.Deactivate();
        AudioManager.Instance.PlaySound("Combine");
        lattice.transform.DOShakePosition(0.3f, new Vector3(0.1f, 0.1f, 0f), 10, 90f);
        lattice.transform.DOShakeScale(0.3f, new Vector3(0.5f, 0.5f, 0f), 10, 90f);
        // The fade and the 0.5-unit drop wait 0.3 s, so they begin after the shake ends.
        lattice.DOFade(0, 0.3f).SetDelay(0.3f);
        lattice.transform.DOMoveY(lattice.transform.position.y - 0.5f, 0.3f).SetDelay(0.3f);
        fireStar.Show();
        book.enabled = false;
        bookStar.Complete();
        // The fire's transform is added to the jar's objects list, and the jar's use handler is
        // registered only here, after the sequence is solved.
        jar.objects.Add(fire.transform);
        jar.minDistanceToUse = 1f;
        jar.onUse.AddAction(delegate
        {
            fireStar.Complete();
            fireParticlesL.Stop();
            fireParticlesR.Stop();
            fire.DOFade(0, 0.3f).OnComplete(delegate
            {
                steam.Play();
                AudioManager.Instance.PlaySound("Fire");
                key.Activate();
            });
        });
    }
}
