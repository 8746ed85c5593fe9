/*
 * A draggable stick. Bringing it to the candle lights it, and after that each symbol fades in as
 * the stick comes near. Releasing the stick sends it back to its start and hides the symbols, but
 * it stays lit.
 */
using DG.Tweening;
using UnityEngine;

public class Level077Stick : FreeDrag
{
	public TutorialStar star;
	public Transform candle;
	public SpriteRenderer smoke;
	public SpriteRenderer[] symbols;
	public ParticleSystem[] particles;

	private Vector3 startPos;
	private bool isFlamed;

	private const float smokeDistance = 1;
	private const float visibleDistance = 0.2f; 

	private void Start()
	{
		startPos = transform.position;
		star.Show();
		onEndDrag.AddAction(delegate
		{
			transform.DOMove(startPos, 0.3f);
			AudioManager.Instance.PlaySound("Drop");
			for (int i = 0; i < symbols.Length; i++)
			{
				symbols[i].color = new Color(1, 1, 1, 0);
			}
		});

		onDrag.AddAction(delegate
		{
			// The stick lights within 0.5 of the candle. isFlamed is never cleared, so this runs
			// only once.
			if (!isFlamed && Vector2.Distance(transform.position, candle.position) < 0.5f)
			{
				AudioManager.Instance.PlaySound("Fire");
				isFlamed = true;
				smoke.DOFade(1, 0.5f);
				for(int i = 0; i < particles.Length; i++)
				{
					particles[i].Play();
				}
			}

			if(isFlamed)
			{
				for (int i = 0; i < symbols.Length; i++)
				{
					float dist = Vector2.Distance(transform.position, symbols[i].transform.position);
					if (dist < smokeDistance)
					{
						// Alpha is (1 − dist) / 0.8: 0 at distance 1, 0.5 at 0.6 and 1 at 0.2,
						// rising above 1 when closer.
						symbols[i].color = new Color(1, 1, 1, (dist - smokeDistance) / -(smokeDistance - visibleDistance));
					}
					else
					{
						symbols[i].color = new Color(1, 1, 1, 0);
					}
				}
			}
		});
	}

	public void Deactivate()
	{
		// Turns off both the collider and the component.
		GetComponent<Collider2D>().enabled = false;
		enabled = false;
	}
}
