using UnityEngine;

/// <summary>
/// While active, a shake (Input.acceleration changing by more than 1.5 between two frames) clears
/// active and raises onShakeComplete; set active again to wait for another shake.
/// </summary>
public class ShakePhone : MonoBehaviour
{
	private const float shakeThreshold = 1.5f;

	public bool active;

	public EngineEvent onShakeComplete = new EngineEvent ();

	private Vector3 lastAcceleration;

	public virtual void Start ()
	{
		active = true;
		lastAcceleration = Input.acceleration;
	}

	void Update ()
	{
		Vector3 acceleration = Input.acceleration;
		float change = (acceleration - lastAcceleration).magnitude;
		lastAcceleration = acceleration;

		if (active && change > shakeThreshold)
		{
			active = false;
			onShakeComplete.Execute ();
		}
	}
}
