/*
 * Lets each gem be dragged into one of several slots, and the sibling gems in gems share the rule
 * that a slot holds one gem. Dropping a gem on a slot sends any other gem recorded there back to
 * its start and fires that gem's onReset, which restores its saved scale and rotation. On its
 * correct slot a gem is locked in place and lights the vase, and the level completes once every
 * gem's current slot equals its correct one.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level049Gem : MonoBehaviour
{
    public LocationController controller;
    public Level049Gem[] gems;
    public Transform correct;
    public TutorialStar star;

    private Entity entity;
    private Vector3 scale;
    private Quaternion rotation;
    private Transform current;

    private void Start()
    {
        entity = GetComponent<Entity>();

        // These are kept so onReset can restore the look that onBeginDrag drops when it scales the
        // gem to one and clears its rotation.
        scale = transform.localScale;
        rotation = transform.localRotation;

        entity.minDistanceToUse = 0.7f;
        entity.IsDestroy = false;

        entity.onBeginDrag.AddAction(() =>
        {
            transform.DOScale(Vector3.one, 0.3f);
            transform.DORotateQuaternion(Quaternion.identity, 0.3f);
        });

        entity.onUse.AddAction(() =>
        {
            current = entity.usedObj;

            for (int i = 0; i < gems.Length; i++)
            {
                if (gems[i] == this)
                {
                    continue;
                }

                if (current == gems[i].current)
                {
                    gems[i].transform.DOMove(gems[i].entity.startPosition, 0.3f);
                    gems[i].entity.onReset.Execute();
                }
            }

            transform.DOMove(current.position, 0.3f);

            AudioManager.Instance.PlaySound("Drop");

            if (current == correct)
            {
                // The filled slot is removed from every gem's target list, this gem's included, so
                // no gem can be dropped on it again.
                for (int i = 0; i < gems.Length; i++)
                {
                    gems[i].entity.objects.Remove(correct);
                }

                GetComponent<Collider2D>().enabled = false;
                correct.GetComponent<Level049Vase>().Correct();
                star.Complete();
                CheckComplete();
            }
        });

        entity.onReset.AddAction(() =>
        {
            transform.DOScale(scale, 0.3f);
            transform.DORotateQuaternion(rotation, 0.3f);
        });
    }

    private void CheckComplete()
    {
        for (int i = 0; i < gems.Length; i++)
        {
            if (gems[i].correct != gems[i].current)
            {
                return;
            }
        }

        controller.CompleteLevel();
    }
}
