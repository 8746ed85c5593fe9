/*
 * Makes a chair that creeps toward endX on every physics step, clamped between startX and endX. A
 * swipe pointing back toward startX repels it to startX. After a repel, if no chair in chairs is
 * past midX, every listed chair and this one stop and the level completes.
 */
using UnityEngine;
using DG.Tweening;

public class Level029Chair : Slide {

    public TutorialStar star;
    public LocationController controller;

    public Level029Chair[] chairs;

    /// <summary>
    /// The step is divided by the span, so a wider span moves less per step: speed 2 with a span of
    /// 4 gives 2 / 4 * 0.001 = 0.0005 per fixed step.
    /// </summary>
    public float speed;

    public float startX;
    public float endX;
    public float midX;

    const float speedScale = 0.001f;

    /// <summary>
    /// True from the start until Stop is called.
    /// </summary>
    private bool isMoving = true;

	void Start () {
        star.Show();

        // The repelling swipe is the one pointing from endX back toward startX.
        if (endX < startX)
        {
            onRightSlide += Repel;
        }
        else
        {
            onLeftSlide += Repel;
        }
	}

    private void FixedUpdate()
    {
        if (!isMoving)
            return;

        Vector3 pos = transform.localPosition;
        // The clamp bounds are put in min and max order whichever side endX is on.
        pos.x = Mathf.Clamp(transform.localPosition.x - speed / Mathf.Abs(endX - startX) * speedScale, endX < startX ? endX : startX, endX >= startX ? endX : startX);
        transform.localPosition = pos;
    }

    private bool IsBlocking()
    {
        // A chair counts as blocking when it is past midX on the endX side.
        return endX > startX ? transform.localPosition.x > midX : transform.localPosition.x < midX;
    }

    private void Stop()
    {
        isMoving = false;
        // Stopping the animator and collider leaves the chair inert once the puzzle is solved.
        GetComponent<Animator>().Stop();
        GetComponent<Collider2D>().enabled = false;
    }

    private void Repel()
    {
        star.Complete();

        AudioManager.Instance.PlaySound("Drop");
        transform.DOLocalMoveX(startX, 0.3f);

        for (int i = 0; i < chairs.Length; i++)
        {
            if (chairs[i].IsBlocking())
                return;
        }

        Stop();
        for(int i = 0; i < chairs.Length; i++)
        {
            chairs[i].Stop();
        }

        controller.CompleteLevel();
    }
}
