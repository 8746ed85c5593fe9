/*
 * A phone-shake puzzle. After the shadow fades in, the plates appear. Every third completed shake
 * fires the projectile beng along the plates in array order. Before each hop, the projectile
 * checks that the plate it is on is at its correct angle. A wrong plate sends it to that plate's
 * miss position, and Reset restores the attempt. If every plate is correct, it flies to finishPos,
 * the shadow and curtain clear away and the level completes.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Level071Bottle : ShakePhone
{
    public Level071Plate[] plates;
    public LocationController controller;
    public SpriteRenderer shadow;
    public SpriteRenderer curtain;
    public GameObject table;
    public Transform beng;

    /// <summary>
    /// Shakes counted since the last reset.
    /// </summary>
    private byte count;
    private Vector3 startPos;

    private const byte required = 3;
    private const float flyTime = 0.5f;
    private Vector3 finishPos = new Vector3(-0.52f, 0.08f, -0.04f);

    public override void Start()
    {
        base.Start();
        startPos = beng.position;
        Invoke("Show", 0.5f);
        // The inherited active flag is set again only after the bottle's own shake tween ends.
        onShakeComplete += delegate
        {
            transform.DOShakePosition(0.5f, new Vector3(0.15f, 0.15f, 0f), 10, 90f).OnComplete(delegate
            {
                active = true;
                // On the third counted shake, the shot starts. Shoot clears active, and Reset sets
                // it again.
                if (++count >= required)
                    StartCoroutine(Shoot());
            });
        };
    }

    private void Show()
    {
        AudioManager.Instance.PlaySound("DrumRoll");
        shadow.DOFade(1, 1f).OnComplete(delegate
        {
            for (int i = 0; i < plates.Length; i++)
                plates[i].Show();
        });
    }

    private IEnumerator Shoot()
    {
        bool isMissed = false;
        // Plates are locked for the whole shot. Deactivate also completes each plate's star.
        active = false;
        for (int i = 0; i < plates.Length; i++)
            plates[i].Deactivate();
        // Vector3.back lifts the projectile one unit toward the camera in z so it is drawn in
        // front of the plate.
        beng.DOMove(plates[0].transform.position + Vector3.back, flyTime);
        yield return new WaitForSeconds(flyTime);

        // Each hop first checks the plate the projectile is on. With four plates, checks run on
        // plates 0, 1 and 2 inside the loop, and the last plate is checked after the loop.
        for (int i = 1; i < plates.Length; i++)
        {
            AudioManager.Instance.PlaySound("Drop");
            if (plates[i - 1].IsCorrect)
            {
                // Stops any tween still running on the projectile before starting the next one.
                beng.DOKill();
                beng.DOMove(plates[i].transform.position + Vector3.back, flyTime);
                yield return new WaitForSeconds(flyTime);
            }
            else
            {
                isMissed = true;
                beng.DOKill();
                // The miss position depends on which side of its correct angle the wrong plate is
                // turned.
                beng.DOMove(plates[i - 1].Miss(), 1f);
                yield return new WaitForSeconds(1f);
                Reset();
                // After a miss, Reset has already run, so the final-plate check below is skipped.
                break;
            }
        }

        if (!isMissed)
        {
            if (plates[plates.Length - 1].IsCorrect)
            {
                beng.DOKill();
                beng.DOMove(finishPos, flyTime);
                yield return new WaitForSeconds(flyTime);
                Invoke("Finish", 0.5f);
            }
            else
            {
                beng.DOKill();
                beng.DOMove(plates[plates.Length - 1].Miss(), 1f);
                yield return new WaitForSeconds(1f);
                Reset();
            }
        }
        yield return null;
    }

    private void Reset()
    {
        // Only the collider is turned back on here, so each plate's star stays completed.
        count = 0;
        active = true;
        for (int i = 0; i < plates.Length; i++)
            plates[i].Activate();
        // The projectile jumps back to where it started, without a tween.
        beng.position = startPos;
    }

    private void Finish()
    {
        AudioManager.Instance.PlaySound("Applause");
        for (int i = 0; i < plates.Length; i++)
            plates[i].Hide();
        shadow.DOFade(0, 1f).OnComplete(delegate
        {
            // The table is turned off once the shadow has faded out. The curtain then slides down
            // one unit and fades, and the level completes when that fade ends.
            table.SetActive(false);
            curtain.transform.DOMoveY(curtain.transform.position.y - 1f, 0.5f);
            curtain.DOFade(0, 0.5f).OnComplete(controller.CompleteLevel);
        });
    }
}
