/*
 * A draggable broom that, once the lamp sets isActivate, wipes a broken-glass sprite by lowering
 * its alpha while it is dragged near the glass, then hands control to the key. Start records the
 * rest position, shows the star and wires three drag handlers, so before activation dragging only
 * moves the broom. When a drag finds the glass alpha at 0.3 or below, the broom hides itself,
 * fades the glass out and calls key.Activate.
 */
using DG.Tweening;
using UnityEngine;

public class Level034Broom : FreeDrag
{
    public TutorialStar star;
    public SpriteRenderer brokenGlass;
    public Level034Key key;
    public bool isActivate;

    private Vector3 startPos;
    private bool isMakeSound;

    void Start()
    {
        startPos = transform.position;
        
        star.Show();

        onBeginDrag.AddAction(() =>
        {
            var pos = transform.position;
            pos.z = -0.07f;
            transform.position = pos;
        });
        
        onEndDrag.AddAction(() =>
        {
            transform.DOMove(startPos, 0.3f);
        });
        
        onDrag.AddAction(() =>
        {
            if (!isActivate)
            {
                return;
            }
            
            if (brokenGlass.color.a > 0.3f)
            {
                var distance = Vector2.Distance(brokenGlass.transform.position, transform.position);
                
                if (distance < 0.5f)
                {
                    // Alpha drops by 2 × Time.deltaTime on each drag call within 0.5 units, so
                    // from 1 it takes about 0.35 s of drag calls to reach the 0.3 threshold.
                    brokenGlass.color = new Color(1, 1, 1, brokenGlass.color.a - Time.deltaTime * 2);

                    // The flag lets the cleaning sound replay at most once every 0.5 s while
                    // scrubbing.
                    if (!isMakeSound)
                    {
                        isMakeSound = true;
                        StartCoroutine(MakeSound());
                    }
                }
            }
            else
            {
                isComplete = true;
                gameObject.SetActive(false);
                AudioManager.Instance.PlaySound("Magic");
                brokenGlass.DOFade(0, 0.3f);
                star.Complete();
                key.Activate();
                GetComponent<Collider2D>().enabled = false;
                // Runs the end-drag handler by hand to start the tween back to startPos, since the
                // broom is being disabled mid-drag.
                onEndDrag.Execute();
            }
        });
    }

    private System.Collections.IEnumerator MakeSound()
    {
        AudioManager.Instance.PlaySound("Cleaning");
        yield return new WaitForSeconds(0.5f);
        isMakeSound = false;
    }
}
