/*
 * The open page shown by the book. Show turns on its collider and fades it in, and a tap fades it
 * out and sends the book back. Start must have cached the components before Show is called.
 */
using UnityEngine;
using DG.Tweening;

public class Level069HelpBook : TapBehaviour
{
    public Level069Book book;
    
	private Collider2D collider;
	private SpriteRenderer rend;

    private void Start()
    {
        collider = GetComponent<Collider2D>();
        rend = GetComponent<SpriteRenderer>();
    }

	public void Show() {
		collider.enabled = true;
		rend.DOFade(1, 0.3f);
	}

    public override void OnTap(Vector2 tapPosition)
    {
        collider.enabled = false;
        AudioManager.Instance.PlaySound("Drop");
        rend.DOFade(0, 0.3f);
        book.Show();
    }
}
