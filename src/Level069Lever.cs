/*
 * A lever that swings to -90° in 0.2 s and back in 0.4 s when tapped. Its collider is off during
 * the swing, so the controller hears about the tap only 0.6 s later, once the lever is back at
 * rest.
 */
using UnityEngine;
using DG.Tweening;

public class Level069Lever : TapBehaviour
{
    public TutorialStar star;
    public Level069LeverController controller;
    public Level069LeverPosition position;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 pos)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Lever");
        transform.DORotate(new Vector3(0f, 0f, -90f), 0.2f).OnComplete(delegate
        {
            transform.DORotate(new Vector3(0f, 0f, 0f), 0.4f).OnComplete(delegate
            {
                GetComponent<Collider2D>().enabled = true;
                // The returned bool is not used here.
                controller.TapLever(position);
            });
        });
    }
    
    public void Deactivate()
    {
        star.Complete();
        GetComponent<Collider2D>().enabled = false;
    }
}
