/*
 * Turns a tap into a one-time plank break. It disables its collider, plays a sound, marks itself
 * broken, notifies listeners, and then fades its main sprite out while the broken parts flash in
 * and fade away.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Level001WoodPlank : TapBehaviour
{
	public SpriteRenderer[] woodParts;
	public TutorialStar tutorialStar;
	public ParticleSystem dust;

	public EngineEvent onBrake;

	public bool IsBrake
	{
		get;
		private set;
	}

	/// <summary>
	/// Creating the event in Awake, which runs before any Start, lets other components subscribe to
	/// it in their own Start.
	/// </summary>
	private void Awake()
	{
		onBrake = new EngineEvent();
	}

	private void Start()
	{
		tutorialStar.Show();
	}

	public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;
		AudioManager.Instance.PlaySound("WoodCrunch");
		tutorialStar.Complete();

		// Set before onBrake fires so that listeners such as a completeness scan already count
		// this plank as broken.
		IsBrake = true;

		if (onBrake != null)
		{
			onBrake.Execute();
		}

		StartCoroutine(BrakeWood());
	}

	private IEnumerator BrakeWood()
	{
		dust.Play();
		// Main sprite fades out in 0.3 s while each part fades in over 0.4 s. After 0.8 s the
		// parts fade out over 0.5 s.
		GetComponent<SpriteRenderer>().DOFade(0, 0.3f);

		for (int i = 0; i < woodParts.Length; i++)
		{
			woodParts[i].DOFade(1f, 0.4f);
		}

		yield return new WaitForSeconds(0.8f);

		for (int i = 0; i < woodParts.Length; i++)
		{
			// Completing any unfinished fade-in first keeps the fade-out from fighting a running
			// tween.
			woodParts[i].DOKill(true);
			woodParts[i].DOFade(0, 0.5f);
		}
	}
}
