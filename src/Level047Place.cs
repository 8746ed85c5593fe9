/*
 * Runs one peg of a stacking puzzle. Each place keeps its chairs in a stack, and the shared
 * controller's tempPlace holds the one place that is currently selected. A tap either toggles this
 * place's selection through Click or, when another place is selected, has MoveChair pop that
 * place's top chair and push it here, after which the controller's CheckChairs is called. A chair
 * may only land on an empty place or on a top chair whose type compares greater than its own.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level047Place : TapBehaviour
{
    public Stack<Level047Chair> chairStack;
    public Level047ChairController placeController;
    public TutorialStar star;

    private bool IsActive;

    private void Start()
    {
        // Children are pushed in index order, so the last child ends up on top of the stack.
        chairStack = new Stack<Level047Chair>();
        for (var i = 0; i < transform.childCount; i++)
        {
            if (transform.childCount > 0)
            {
                var child = transform.GetChild(i);
                if (child != null)
                {
                    chairStack.Push(child.GetComponent<Level047Chair>());
                }
            }
        }

        // A place that starts empty shows its hint star, which is completed when a chair is moved
        // onto it.
        if (chairStack.Count == 0)
        {
            star.Show();
        }
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, the first test reads (nothing selected and this
    /// place has chairs) or (this place is the selected one). A tap on an empty place while nothing
    /// is selected fails both tests and plays the error sound.
    /// </summary>
    public override void OnTap(Vector2 tapPosition)
    {
        // клик по пустому или тапнутому объекту
        if (placeController.tempPlace == null && chairStack.Count > 0 || placeController.tempPlace == this)
        {
            AudioManager.Instance.PlaySound("Drop");
            Click();
            
            return;
        }

        // перемещение, если список пустой и тапут уже есть, либо список не пустой, т.е. выполнятся также, как и с пустым списком
        if (placeController.tempPlace != null && chairStack.Count == 0 ||
            placeController.tempPlace != null &&
            placeController.tempPlace.chairStack.Peek().type < chairStack.Peek().type)
        {
            if (star != null)
            {
                star.Complete();
            }
            
            MoveChair(placeController.tempPlace);
            AudioManager.Instance.PlaySound("Drop");
        }
        else
        {
            AudioManager.Instance.PlaySound("Error");
        }
    }

    /// <summary>
    /// Клик по объекту
    /// </summary>
    private void Click()
    {
        // Peek needs a non-empty stack, and OnTap only calls this for a place with chairs or for
        // the place that is already selected.
        var figureSprite = chairStack.Peek().GetComponent<SpriteRenderer>();
        if (IsActive == false)
        {
            figureSprite.transform.DOShakeScale(0.2f, 0.1f, 10, 90, true);
            figureSprite.DOColor(Color.gray, 0.3f);
            // устанавливаем подсвеченный объект
            placeController.tempPlace = this;
        }
        else
        {
            figureSprite.DOColor(Color.white, 0.3f);
            // обнуляем подсвеченный объект
            placeController.tempPlace = null;
        }

        IsActive = !IsActive;
    }

    /// <summary>
    /// Перемещение фигур
    /// </summary>
    /// <param name="tempPlace"></param>
    private void MoveChair(Level047Place tempPlace)
    {
        // The height is read before the push, because afterwards the top is the moved chair
        // itself; it becomes the offset for a second chair.
        var height = 0f;
        if (chairStack.Count > 0)
        {
            height = chairStack.Peek().height;
        }


        chairStack.Push(tempPlace.chairStack.Pop());
        var obj = chairStack.Peek().transform;

        // останавливаем анимацию у предыдущей фигуры
        obj.GetComponent<SpriteRenderer>().DOKill();
        // убираем у родительской фигуры подсвечивание
        obj.parent.GetComponent<Level047Place>().IsActive = false;
        obj.GetComponent<SpriteRenderer>().DOColor(Color.white, 0.5f);

        // The parent changes only after the source place's IsActive was cleared through
        // obj.parent; in the reverse order that lookup would reach this place, and the source
        // would stay marked as selected.
        obj.parent = transform;


        // Example: onto an empty place the chair sits at y 0, onto one chair at that chair's
        // height, and as the third chair at the fixed 2.8. A fourth chair gets no new position
        // because there is no default case.
        switch (chairStack.Count)
        {
            case 1:
                obj.localPosition = new Vector3(0, 0, obj.localPosition.z);
                break;
            case 2:
                obj.localPosition = new Vector3(0, height, obj.localPosition.z);
                break;
            case 3:
                obj.localPosition = new Vector3(0, 2.8f, obj.localPosition.z);
                break;
        }

        // The selection is cleared so the next tap starts fresh, and then CheckChairs runs with
        // the chairs already in their new stacks.
        placeController.tempPlace = null;
        placeController.CheckChairs();
    }
}
