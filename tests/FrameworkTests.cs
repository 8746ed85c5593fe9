/*
 * Plays small levels built in the test and checks how the level framework answers drags, taps,
 * typed codes, swipes, tilts and shakes. Each test builds its level through Level or CodeLevel
 * from GameTest, hooks counters or lists onto the events under test, drives input through
 * EngineHost, advances game time with Run, then asserts on positions, counts, played sounds and
 * saved progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules of the level framework that the level jobs rest on, each played in a level.
/// </summary>
public class FrameworkTests : GameTest
{
	private static PreferencesManager Preferences
	{
		get { return PreferencesManager.Instance; }
	}

	/// <summary>
	/// The shared list of played sound names, in play order; tests look for a name, its last entry
	/// or the order of a filtered subset.
	/// </summary>
	private static List<string> Sounds
	{
		get { return AudioSource.plays; }
	}

	/// <summary>
	/// The lambda runs inside Level after its controller field is set for this level, so the
	/// keyboard reports to this level's LocationController; its star sits at (0, 1).
	/// </summary>
	private GameObject CodeLevel (int id, string password)
	{
		return Level (id, root =>
		{
			Keyboard keyboard = Add<Keyboard> ("Keyboard", 0f, 0f, box);
			keyboard.controller = controller;
			keyboard.starKeyboard = Add<TutorialStar> ("Star", 0f, 1f);
			keyboard.password = password;
		});
	}

	[Fact]
	public void EntityDroppedElsewhereGoesBackAndOnItsNearestTargetIsUsedAndDestroyed ()
	{
		GameObject level = Level (6, root =>
		{
			Entity item = Add<Entity> ("Key", -2f, 0f, box);
			item.objects.Add (Spot ("Chest", 3f, 0f));
			// Lock is added after Chest but lies nearer the second drop point (2, 0), so seeing it
			// in usedObj shows that the nearest target is chosen, not the first in the list.
			item.objects.Add (Spot ("Lock", 2f, 0f));
		});
		Entity key = Find (level, "Key").GetComponent<Entity> ();
		int resets = 0;
		Transform used = null;
		key.onReset.AddAction (() => resets++);
		key.onUse.AddAction (() =>
		{
			used = key.usedObj;
			key.objects.Clear ();
		});
		// (-2, 3) is 5 from Chest and about 5 from Lock, near neither, so after 0.4 s the key is
		// back at its start with one reset and no use.
		EngineHost.Drag (key.gameObject, new Vector3 (-2f, 3f, 0f));
		Run (0.4f);
		Assert.Equal (new Vector3 (-2f, 0f, 0f), key.transform.position);
		Assert.Equal (1, resets);
		Assert.Null (used);
		EngineHost.Drag (key.gameObject, new Vector3 (2f, 0f, 0f));
		Run (0.1f);
		Assert.Same (Find (level, "Lock").transform, used);
		Assert.True (key == null);
	}

	[Fact]
	public void BucketHandlerReplacedDuringUseRunsFromTheNextDrop ()
	{
		GameObject level = Level (8, root =>
		{
			Level008Water water = root.AddComponent<Level008Water> ();
			water.starWater = water.starLock = Add<TutorialStar> ("Star", 0f, 0f);
			water.bucketEntity = Add<Entity> ("Bucket", -3f, 0f);
			water.bucketEntity.objects.Add (Spot ("Well", 3f, 0f));
			water.keyEntity = Add<Entity> ("Key", 0f, -3f);
			water.bucketWater = Add<SpriteRenderer> ("BucketWater", -3f, 0f);
			water.bush = Add<SpriteRenderer> ("Bush", 0f, 3f);
		});
		Entity bucket = Find (level, "Bucket").GetComponent<Entity> ();
		Transform bush = Find (level, "Bush").transform;
		EngineHost.Drag (bucket.gameObject, Find (level, "Well").transform.position);
		Run (0.4f);
		Assert.Same (bush, bucket.objects.Single ());
		Assert.Equal (new Vector3 (-3f, 0f, 0f), bucket.transform.position);
		// No Water2 yet: the handler swapped in during the first use did not also run on that same
		// drop.
		Assert.DoesNotContain ("Water2", Sounds);
		EngineHost.Drag (bucket.gameObject, bush.position);
		Run (0.4f);
		// Only the second drop, onto the bush, plays Water2, after the Water of the first.
		Assert.Equal (new[] { "Water", "Water2" }, Sounds.Where (sound => sound.StartsWith ("Water")));
	}

	[Fact]
	public void CloseHandlerRemovingItselfSkipsNoOtherAndTheClearingOneEndsThemAll ()
	{
		Level (50, root => Add<Clip050_1> ("Clip", 0f, 0f));
		Run (5f);
		int closed = 0;
		UICharacterWindow.Instance.onClose.AddAction (() => closed++);
		// The counter is added before this call and the window is closed twice below; a count of
		// one means it ran on the first close only.
		UICharacterWindow.Instance.AddedEvents (null);
		for (int i = 0; i < 2; i++)
		{
			Click ("CharacterWindow/CloseButton");
			UIManager.Instance.ShowCharacterWindow (Vector2.zero, Vector2.zero, "LabelLevel051Notification", UICharacterPages.messagePage, UICharacterSprite.BEAST);
		}
		Assert.Equal (1, closed);
	}

	[Fact]
	public void RightCodeTwiceCompletesOnceAndSkipMovesOnWithoutLoweringProgress ()
	{
		// Bare prefabs for levels 37 and 38 give completing 36 and skipping 37 a level to load.
		EngineHost.CreatePrefab ("Levels/Level037", root => root.AddComponent<LocationController> ().id = 37);
		EngineHost.CreatePrefab ("Levels/Level038", root => root.AddComponent<LocationController> ().id = 38);
		GameObject keyboard = Find (CodeLevel (36, "42"), "Keyboard");
		EngineHost.Tap (keyboard);
		Type ("42");
		Run (0.5f);
		EngineHost.Tap (keyboard);
		Type ("42");
		// A second completion would restart the 1 s fade and load level 37 0.5 s later.
		Run (1.7f);
		Assert.Equal (37, GameManager.Instance.currentLocationController.id);
		Assert.Equal (37, Preferences.GetLastOpenedLevelID ());
		// Progress is raised to 60 before the skip, so still reading 60 afterwards shows that
		// skipping did not set it back to 38.
		Preferences.SetLastOpenedLevelID (60);
		Preferences.SetBalance (120);
		Click ("HelpButton");
		Run (0.1f);
		Click ("PassTabButton");
		Click ("SkipButton");
		Run (2.2f);
		Assert.Equal (38, GameManager.Instance.currentLocationController.id);
		Assert.Equal (60, Preferences.GetLastOpenedLevelID ());
	}

	[Fact]
	public void WrongSymbolErrsAndClearsTheInputAndTheRightCodeCompletesStarAndLevel ()
	{
		GameObject level = CodeLevel (19, "731");
		EngineHost.Tap (Find (level, "Keyboard"));
		Type ("7");
		Assert.DoesNotContain ("Error", Sounds);
		// "7" matches the first symbol of 731, so no error sounds; "5" does not, and the full code
		// typed next only completes because the input was emptied.
		Type ("5");
		Assert.Equal ("Error", Sounds.Last ());
		Type ("731");
		Assert.False (Find (level, "Star").activeSelf);
		Assert.False (Get ("KeyboardPanel").activeSelf);
		Assert.True (level.GetComponent<LocationController> ().IsCompleteLevel ());
		Assert.Equal (20, Preferences.GetLastOpenedLevelID ());
	}

	[Fact]
	public void SwipeRaisesTheEventOfItsLongerAxisAndAShortOneNothing ()
	{
		GameObject chair = Find (Level (29, root => Add<Slide> ("Chair", 0f, 0f, box)), "Chair");
		Slide slide = chair.GetComponent<Slide> ();
		List<string> swipes = new List<string> ();
		slide.onLeftSlide.AddAction (() => swipes.Add ("left"));
		slide.onRightSlide.AddAction (() => swipes.Add ("right"));
		slide.onTopSlide.AddAction (() => swipes.Add ("top"));
		slide.onDownSlide.AddAction (() => swipes.Add ("down"));
		// Five swipes: (1, 0.6) is longer in x, so right; then left, top (longer in y), down;
		// (0.15, -0.15) is too short and adds nothing.
		foreach (Vector3 swipe in new[] { new Vector3 (1f, 0.6f, 0f), new Vector3 (-1f, 0f, 0f), new Vector3 (0.3f, 1f, 0f), new Vector3 (0f, -1f, 0f), new Vector3 (0.15f, -0.15f, 0f) })
		{
			EngineHost.Drag (chair, chair.transform.position + swipe);
		}
		Assert.Equal (new[] { "right", "left", "top", "down" }, swipes);
	}

	[Fact]
	public void TiltCompletesOnItsSideAtItsAngleOnce ()
	{
		GameObject level = Level (4, root =>
		{
			Add<Till> ("Left", 0f, 0f);
			Till right = Add<Till> ("Right", 0f, 0f);
			right.direction = TillDirection.RIGHT;
			right.angle = 30f;
		});
		int left = 0, right = 0;
		Find (level, "Left").GetComponent<Till> ().onComplete.AddAction (() => left++);
		Find (level, "Right").GetComponent<Till> ().onComplete.AddAction (() => right++);
		// Lying flat and a little to the left is no tilt; then 24°, 37°, -37°, -53° and 53° again.
		EngineHost.SetAcceleration (new Vector3 (-0.1f, 0f, -1f));
		Run (0.1f);
		Assert.Equal (0, left);
		float[] xs = { 0.4f, 0.6f, -0.6f, -0.8f, 0.8f };
		int[] lefts = { 0, 0, 0, 1, 1 }, rights = { 0, 1, 1, 1, 1 };
		for (int i = 0; i < xs.Length; i++)
		{
			// A unit-length vector with x = xs[i]; Right with angle 30 fires first at 0.6 and Left
			// only at -0.8, and later steps keep both counts at one.
			EngineHost.SetAcceleration (new Vector3 (xs[i], -(float)Math.Sqrt (1f - xs[i] * xs[i]), 0f));
			Run (0.1f);
			Assert.Equal (lefts[i], left);
			Assert.Equal (rights[i], right);
		}
	}

	[Fact]
	public void ShakeRaisesItsEventOnceWhileActive ()
	{
		ShakePhone phone = Find (Level (64, root => Add<ShakePhone> ("Shelf", 0f, 0f)), "Shelf").GetComponent<ShakePhone> ();
		int shakes = 0;
		phone.onShakeComplete.AddAction (() => shakes++);
		// 1.2 stays below the 1.5 shake threshold, so nothing fires; of the next two strong shakes
		// only one counts until active is set again.
		Shake (1.2f);
		Assert.Equal (0, shakes);
		Shake (3f);
		Shake (3f);
		Assert.Equal (1, shakes);
		phone.active = true;
		Shake (3f);
		Assert.Equal (2, shakes);
	}
}
