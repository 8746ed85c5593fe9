using UnityEngine;
using DG.Tweening;

public class Level019Numbers : MonoBehaviour
{
    public Level019Jar jar;
    /// <summary>
    /// The paired target; the jar is finished only when both have been shown.
    /// </summary>
    public Level019Numbers another;
    public Transform pouringJar;
    public bool isShowed { get; private set; }
    public TutorialStar star;

    public const float showTime = 0.75f;

    void Start()
    {
        star.Show();
        isShowed = false;
    }

    public void Show()
    {
        star.Complete();
        isShowed = true;
        jar.SetVisibility(false);
        pouringJar.gameObject.SetActive(true);
        GetComponent<SpriteRenderer>().DOFade(1, showTime);
        pouringJar.DOShakeScale(showTime, 0.2f);
        transform.GetChild(0).GetComponent<SpriteRenderer>().DOFade(1, showTime).OnComplete(()=>
        {
            // The jar returns to its drag start position and becomes visible again; whichever
            // target finishes second sees the other shown and then empties the jar.
            jar.transform.DOMove(jar.GetComponent<Entity>().startPosition, 0.3f);
            jar.SetVisibility(true);
            if (another.isShowed)
                jar.Finished();
            pouringJar.gameObject.SetActive(false);
        });
    }
}
