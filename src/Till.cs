using UnityEngine;

/// <summary>
/// Raises onComplete once, when the device is tilted sideways by angle degrees or more toward
/// direction. The tilt is the angle of acceleration.x against the rest of gravity: 0 held upright
/// or lying flat, negative with the left side down, positive with the right side down.
/// </summary>
public class Till : MonoBehaviour
{
	public TillDirection direction;
	public float angle = 45f;

	public EngineEvent onComplete = new EngineEvent ();

	private bool isComplete;

	void Update ()
	{
		if (isComplete)
		{
			return;
		}

		Vector3 acceleration = Input.acceleration;
		float tilt = Mathf.Atan2 (acceleration.x, new Vector2 (acceleration.y, acceleration.z).magnitude) * Mathf.Rad2Deg;
		bool isReached = direction == TillDirection.LEFT ? tilt <= -angle : tilt >= angle;

		if (isReached)
		{
			isComplete = true;
			onComplete.Execute ();
		}
	}
}
