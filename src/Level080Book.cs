using DG.Tweening;
using UnityEngine;

/// <summary>
/// Book that opens on a tap. It slides to the opened sprite's position while rotating 30°, then
/// cross-fades to the opened sprite with a shake. Finally it raises onOpened, which is one of the
/// two signals each Level080Number waits for.
/// </summary>
public class Level080Book : TapBehaviour
{
    public TutorialStar star;
    public SpriteRenderer opened;

    public EngineEvent onOpened = new EngineEvent();

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // Disabling the collider first means onOpened is raised at most once per enable.
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Drop");
        star.Complete();
        transform.DOMove(opened.transform.position, 0.3f);

        transform.DORotate(new Vector3(0, 0, 30), 0.3f).OnComplete(() =>
        {
            GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
            opened.DOFade(1, 0.3f);
            opened.transform.DOShakeScale(0.3f, new Vector3(0.3f, 0.3f, 0), 10, 90, true);
            // onOpened fires only after the 0.3 s move and rotation finish.
            if (onOpened != null) onOpened.Execute();
        });
    }
}
