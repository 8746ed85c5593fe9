/*
 * When the chair's drag completes, enables the key's collider and plays a sound.
 */
using UnityEngine;

public class Level076Chair : Drag
{
	public Collider2D key;
	
	public override void Start()
	{
		base.Start();

		onComplete.AddAction(delegate
		{
			key.enabled = true;
			AudioManager.Instance.PlaySound("Magic");
		});
	}
}
