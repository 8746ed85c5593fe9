/*
 * Signs link into a chain: using a sign's entity completes its hint, lights the sign and calls
 * Activate, which shows the next hint and registers the next sign as a target of the next entity.
 * Null next fields end the chain.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class Level021Sign : MonoBehaviour 
{
    public Entity entity;
    public Entity nextEntity;
    public SpriteRenderer light;

    public TutorialStar star;
    public TutorialStar objStar;
    public TutorialStar nextStar;

    public Transform nextSign;

    public virtual void Start()
    {
        star.Show();
        // Only the object named SignMetall shows the object hint at start.
        if (gameObject.name.Equals("SignMetall"))
            objStar.Show();
        entity.onUse.AddAction(() =>
        {
            star.Complete();
            Activate();

            light.DOFade(1, 0.3f);
            AudioManager.Instance.PlaySound("Combine");
        });
    }

    public void Activate()
    {
        if(nextStar != null)
            nextStar.Show();
        if (nextEntity != null)
            nextEntity.objects.Add(nextSign);
    }
}
