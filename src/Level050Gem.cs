/*
 * A gem in the frame puzzle that is dragged freely. It is swapped into the cell it is dropped
 * near, or it slides back to the centre of its own cell when no cell is near. Activate and
 * Deactivate, called by the frame, make it visible and draggable or hidden and fixed, and SetLight
 * fades its highlight.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level050Gem : FreeDrag
{
    public TutorialStar star;
    public SpriteRenderer lightened;
    public Level050GemColor color;
    public Level050Frame frame;

    private void Start()
    {
        onBeginDrag.AddAction(() =>
        {
            // Only the depth changes, giving the dragged gem a fixed z. The local move to zero at
            // the end of the drag returns it to its cell's depth.
            transform.position = new Vector3(transform.position.x, transform.position.y, -0.07f);
        });

        onEndDrag.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Drop");

            // поиск подходящей сущности для ведения текущего объекта
            var nearCell = frame.GetNearCell(transform);

            if (nearCell != null)
            {
                // свап сущиностей сущностей в клетках
                frame.SwapGems(transform, nearCell.CurrentGem.transform);
            }
            else
            {
                // возврат в текущую позицию
                transform.DOLocalMove(Vector3.zero, 0.3f);
            }
        });
    }

    public void Activate()
    {
        GetComponent<Collider2D>().enabled = true;
        
        GetComponent<SpriteRenderer>().DOFade(1, Level050Frame.showTime);
        
        star.Show();
    }

    public void Deactivate()
    {
        GetComponent<Collider2D>().enabled = false;
        
        GetComponent<SpriteRenderer>().DOFade(0, Level050Frame.showTime);
        lightened.DOFade(0, Level050Frame.showTime);

        star.Complete();
    }

    public void SetLight(bool isOn)
    {
        lightened.DOFade(isOn ? 1 : 0, 0.3f);
    }
}
