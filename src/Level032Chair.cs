/*
 * Using the scissors fades in the broken chair and shakes and fades in a gear. Once the fade ends,
 * the gear's hint shows and its collider turns on so it can be tapped.
 */
using UnityEngine;
using DG.Tweening;

public class Level032Chair : MonoBehaviour
{
    public TutorialStar scisorsStar;
    public TutorialStar gearStar;

    public Entity scisors;
    public SpriteRenderer brokenChair;
    public SpriteRenderer gear;

    public Level032Clock clock;

    private void Start()
    {
        scisorsStar.Show();
        scisors.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("CottonRip");
            brokenChair.DOFade(1, 0.3f);
            gear.transform.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f), 10, 90, true);

            gear.DOFade(1, 0.3f).OnComplete(() =>
            {
                gearStar.Show();
                gear.GetComponent<Collider2D>().enabled = true;
            });
        });
    }
}
