/*
 * On the correct password, completes the level and its star and turns off the stick.
 */
using UnityEngine;

public class Level077Keyboard : Keyboard
{
	public Level077Stick stick;
	public override void OnCorrectPassword()
	{
		controller.CompleteLevel();
		starKeyboard.Complete();
		stick.Deactivate();
	}
}
