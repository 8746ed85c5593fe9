/*
 * Runs levels 21 through 40 end to end with the same pattern as the first group. Build gets the
 * level number and a callback that adds components and sets the fields linking them, and the test
 * then taps, swipes and drags objects by name. Run and EngineHost.Step advance time, and
 * EngineHost.SetAcceleration and EngineHost.Drag supply tilt and direct drags. Several tests poll
 * state frame by frame in bounded loops instead of waiting a fixed time. Most tests end with Done
 * for the level number, and a few instead only assert the state they reach.
 */
using System;
using UnityEngine;
using Xunit;

public class Levels21Tests : GameTest
{
	[Fact]
	public void Level021 ()
	{
		Build (21, () =>
		{
			Level021BoilerDoor boiler = Add<Level021BoilerDoor> ("Boiler", -3, 0, box);
			boiler.closed = Spot ("Closed", -3, 0).gameObject;
			boiler.opened = Spot ("Opened", -3, 0).gameObject;
			boiler.opened.SetActive (false);
			Transform[] signs = new Transform[3];
			Entity[] items = new Entity[3];
			for (int i = 0; i < 3; i++)
			{
				signs[i] = Add<Transform> ("Sign" + i, 2 * i - 2, 3, sprite);
				// Signs sit at x -2, 0 and 2 on y 3, with their items under them at y -2. Only
				// Item0 gets true and a target (Sign0); the other two get false and no target.
				items[i] = Item ("Item" + i, 2 * i - 2, -2, i == 0, i == 0 ? signs[0] : null);
			}
			boiler.firestick = items[2].GetComponent<Collider2D> ();
			Add<Level021Spoon> ("Spoon", 0, 0).spoonStar = star;
			// The bucket's glass collider comes from Item1, which has first been passed through
			// Clear.
			Add<Level021Bucket> ("Bucket", -1, 2, box).glass = Clear (items[1]).GetComponent<Collider2D> ();
			for (int i = 0; i < 3; i++)
			{
				Level021Sign sign = signs[i].gameObject.AddComponent<Level021Sign> ();
				sign.entity = items[i];
				// Each sign links to the next item and sign, and the last sign, with i = 2, gets
				// null for both.
				sign.nextEntity = i < 2 ? items[i + 1] : null;
				sign.nextSign = i < 2 ? signs[i + 1] : null;
				sign.light = sign.GetComponent<SpriteRenderer> ();
				sign.star = sign.nextStar = star;
			}
			Entity key = Clear (Item ("Key", 3, -1, false, Spot ("Door", 4, -3)));
			Level021SignKey signKey = Off (Add<Level021SignKey> ("SignKey", 3, 0, box, sprite));
			signKey.unknown = signKey.GetComponent<SpriteRenderer> ();
			signKey.key = key.GetComponent<SpriteRenderer> ();
			signKey.entity = items[2];
			// The door component goes on the key Entity's first object, which is the Door spot the
			// key was given.
			Level021Door door = key.objects[0].gameObject.AddComponent<Level021Door> ();
			door.keyEntity = key;
			door.controller = controller;
			door.starLock = star;
		});
		Tap ("Boiler", "Bucket");
		Run (0.7f);
		DragTo ("Item0", "Sign0");
		DragTo ("Item1", "Sign1");
		// The third drag passes 0 as its last argument, while the first two use the default.
		DragTo ("Item2", "Sign2", 0);
		Tap ("SignKey");
		Run (0.3f);
		// Only 0.3 s after the first SignKey tap the key is not yet on. After 0.4 s more, a second
		// tap is made before the key is dragged to the door.
		Assert.False (IsOn ("Key"));
		Run (0.4f);
		Tap ("SignKey");
		Run (0.3f);
		DragTo ("Key", "Door", 0.6f);
		Done (21);
	}

	[Fact]
	public void Level022 ()
	{
		Build (22, () =>
		{
			// The key Item targets the Lock transform, and the Level022Key component reads that
			// same transform back through the Entity's objects list.
			Level022Key key = Item ("Key", 2, 1, false, Add<Transform> ("Lock", 3, -2, sprite)).gameObject.AddComponent<Level022Key> ();
			key.controller = controller;
			key.starLock = key.starKey = star;
			key.@lock = key.GetComponent<Entity> ().objects[0];
			Level022Jar[] jars = new Level022Jar[2];
			for (int i = 0; i < 2; i++)
			{
				jars[i] = Add<Level022Jar> ("Jar" + i, 4 * i - 2, 1, sprite);
				jars[i].star = star;
				jars[i].broken = Add<SpriteRenderer> ("Broken" + i, 4 * i - 2, 0);
			}
			// Jar0 holds the coin at its own x of -2, and Jar1 holds the key.
			jars[0].coin = NewCoin (-2, 0);
			jars[1].key = key;
			// One poker Item lists both jars, so it is dragged to Jar0, the coin is collected, and
			// then it is dragged to Jar1.
			Item ("Poker", 0, -3, true, jars[0].transform, jars[1].transform).gameObject.AddComponent<Level022Poker> ();
		});
		DragTo ("Poker", "Jar0");
		Collect ();
		DragTo ("Poker", "Jar1");
		DragTo ("Key", "Lock", 0.6f);
		Done (22);
	}

	[Fact]
	public void Level024 ()
	{
		Build (24, () =>
		{
			Level024Portrait portrait = Add<Level024Portrait> ("Portrait", 0, 0);
			portrait.controller = controller;
			portrait.parts = new Entity[2];
			for (int i = 0; i < 2; i++)
			{
				// Parts start at x -2 and 2 (4 * i - 2), and their slots sit at x -1 and 1 (2 * i
				// - 1) on y 2.
				portrait.parts[i] = Item ("Part" + i, 4 * i - 2, -2, true, Spot ("Slot" + i, i * 2 - 1, 2));
				portrait.parts[i].gameObject.AddComponent<Level024Part> ().star = star;
			}
			portrait.portrait = Spot ("Picture", 0, 0).gameObject;
			portrait.portrait.SetActive (false);
			portrait.character = Add<Character> ("Character", 0, 0);
			portrait.character.enabled = false;
		});
		// Part0 is first dragged straight to the origin and given 0.4 s before the real drags to
		// the slots.
		EngineHost.Drag (Find ("Part0"), Vector3.zero);
		Run (0.4f);
		DragTo ("Part0", "Slot0");
		DragTo ("Part1", "Slot1");
		Done (24);
		// After Done, the hidden picture must be active and the disabled Character enabled again.
		Assert.True (Find ("Picture").activeSelf && Find ("Character").GetComponent<Character> ().enabled);
	}

	[Fact]
	public void Level025 ()
	{
		Build (25, () =>
		{
			// The jaw starts through Off, and the key object starts inactive until the jaw opens.
			Level025Jaw jaw = Off (Add<Level025Jaw> ("Jaw", 0, -1, box));
			jaw.keyStar = star;
			jaw.open = Spot ("Open", 0, -1).gameObject;
			jaw.open.SetActive (false);
			jaw.keyEntity = Item ("Key", 1, -2, false, Spot ("Door", 3, 0));
			jaw.key = jaw.keyEntity.GetComponent<Collider2D> ();
			jaw.key.gameObject.SetActive (false);
			jaw.controller = controller;
			Level025Cover cover = Add<Level025Cover> ("Cover", 0, 0, box, sprite);
			cover.star = cover.jawStar = cover.doorStar = star;
			cover.other = Clear (Add<Transform> ("Other", 0, 0, sprite)).gameObject;
			cover.other.SetActive (false);
			cover.jaw = jaw.GetComponent<Collider2D> ();
		});
		// The cover is swiped down by 1 and given 0.6 s before the jaw is swiped the same way.
		Swipe ("Cover", 0, -1);
		Run (0.6f);
		Swipe ("Jaw", 0, -1);
		DragTo ("Key", "Door");
		Done (25);
	}

	[Fact]
	public void Level023 ()
	{
		Build (23, () =>
		{
			Level023Key key = Item ("Key", 0, 2, true, Add<Transform> ("Lock", 2, -3, sprite)).gameObject.AddComponent<Level023Key> ();
			// The key gets a Rigidbody2D and a PolygonCollider2D while its BoxCollider2D and
			// Entity start disabled, so the 3 s of downward acceleration below comes before the
			// drag to the lock.
			key.gameObject.AddComponent<Rigidbody2D> ();
			key.gameObject.AddComponent<PolygonCollider2D> ();
			key.GetComponent<BoxCollider2D> ().enabled = key.GetComponent<Entity> ().enabled = false;
			key.controller = controller;
			key.starLock = key.starKey = star;
			key.@lock = key.GetComponent<Entity> ().objects[0];
		});
		EngineHost.SetAcceleration (new Vector3 (0, -1, 0));
		Run (3f);
		DragTo ("Key", "Lock", 1.1f);
		Done (23);
	}

	[Fact]
	public void Level026 ()
	{
		Build (26, () =>
		{
			Level026Key key = Item ("Key", 0, 3, false, Add<Transform> ("Door", 3, 0, sprite)).gameObject.AddComponent<Level026Key> ();
			key.controller = controller;
			key.starDoor = key.starKey = star;
			key.door = key.GetComponent<Entity> ().objects[0];
			Level026Libra libra = Add<Level026Libra> ("Libra", 0, 1);
			libra.star = star;
			libra.balance = libra.transform;
			libra.scale = Spot ("Pan", 0, 0);
			libra.pumpkin = Spot ("Pumpkin", 1, 1);
			libra.cage = Add<SpriteRenderer> ("Cage", 0, 3);
			libra.key = key;
			libra.foods = new Level026Food[2];
			for (int i = 0; i < 2; i++)
			{
				libra.foods[i] = Item ("Food" + i, i - 3, -2, true, libra.scale).gameObject.AddComponent<Level026Food> ();
				// Food0 weighs 10 and Food1 weighs 7 (10 - 3 * i), and both target the pan.
				libra.foods[i].weight = 10 - 3 * i;
				libra.foods[i].libra = libra;
				libra.foods[i].food = scene;
				libra.foods[i].star = star;
			}
			// Tapping HideCoin and waiting 0.5 s comes before the coin is collected.
			Add<Level026HideCoin> ("HideCoin", 3, 3, box).coin = NewCoin (3, 3);
		});
		Tap ("HideCoin");
		Run (0.5f);
		Collect ();
		DragTo ("Food0", "Pan", 0.1f);
		// After the foods and the key, AudioSource.plays must hold exactly one "Unlock" entry.
		DragTo ("Food1", "Pan", 1);
		DragTo ("Key", "Door");
		Done (26);
		Assert.Single (AudioSource.plays, "Unlock");
	}

	[Fact]
	public void Level027 ()
	{
		Build (27, () =>
		{
			Level027Valve valve = Add<Level027Valve> ("Valve", 0, 0, box);
			valve.star = star;
			valve.controller = controller;
			// The valve is dragged first to (-1, 1, 0) and then to (-1, -1, 0) with a 0.3 s wait
			// between the two drags.
			valve.angles = new float[] { 30, -30 };
		});
		EngineHost.Drag (Find ("Valve"), new Vector3 (-1, 1, 0));
		Run (0.3f);
		EngineHost.Drag (Find ("Valve"), new Vector3 (-1, -1, 0));
		Done (27);
	}

	[Fact]
	public void Level028 ()
	{
		Build (28, () =>
		{
			Level028Gem[] gems = new Level028Gem[2];
			for (int i = 0; i < 2; i++)
			{
				gems[i] = Add<Level028Gem> ("Gem" + i, i, 0, box, sprite);
				gems[i].controller = controller;
				gems[i].star = star;
				// Gem0 gets correctColor 1 and Gem1 gets 2. The test taps Gem0 once and Gem1 twice
				// before Done.
				gems[i].correctColor = (Level028Color)(i + 1);
				gems[i].gems = gems;
				// Each gem gets five sprites built from a throwaway int array of length 5, all
				// named "Sprite".
				gems[i].sprites = Array.ConvertAll (new int[5], k => Sprite.Create ("Sprite"));
			}
			// Only Gem1's sprite at index 2 is named "Green", which matches its correctColor value
			// 2 and the name asserted after Done.
			gems[1].sprites[2] = Sprite.Create ("Green");
		});
		Tap ("Gem0", "Gem1");
		Assert.False (IsComplete ());
		Tap ("Gem1");
		Done (28);
		Assert.Equal ("Green", Find ("Gem1").GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void Level029 ()
	{
		Build (29, () =>
		{
			Level029Chair[] chairs = new Level029Chair[2];
			for (int i = 0; i < 2; i++)
			{
				// Chairs sit at (-1, 0) and (1, 1) with an Animator added, and every chair shares
				// the same array, speed and x range from 2 to -2.
				chairs[i] = Add<Level029Chair> ("Chair" + i, 2 * i - 1, i, box, typeof (Animator));
				chairs[i].star = star;
				chairs[i].controller = controller;
				chairs[i].chairs = chairs;
				chairs[i].speed = 40;
				chairs[i].startX = 2;
				chairs[i].endX = -2;
			}
		});
		Swipe ("Chair0", 1, 0);
		Run (0.4f);
		Assert.False (IsComplete ());
		Swipe ("Chair1", 1, 0);
		Done (29);
	}

	[Fact]
	public void Level030 ()
	{
		Build (30, () =>
		{
			Level030GlassController glasses = Add<Level030GlassController> ("Glasses", 0, 0);
			// The valid sequences are "01" and "10", built from the glass values "0" and "1" given
			// to each glass.
			glasses.validValue = new[] { "01", "10" };
			glasses.glasses = new Level030Glass[2];
			for (int i = 0; i < 2; i++)
			{
				glasses.glasses[i] = Add<Level030Glass> ("Glass" + i, i, 0, box, sprite, typeof (AudioSource));
				glasses.glasses[i].value = i.ToString ();
				glasses.glasses[i].glassController = glasses;
				glasses.glasses[i].star = star;
			}
			// Glass0 holds the same coin object the controller gets.
			glasses.glasses[0].gameObject.AddComponent<Level030Coin> ().coin = glasses.coin = NewCoin (0, 0);
			glasses.controller = controller;
			glasses.curtain = Add<SpriteRenderer> ("Curtain", 0, 0);
			glasses.table = Add<SpriteRenderer> ("Table", 0, 0);
		});
		Run (3.5f);
		// After 3.5 s the glasses are tapped as 0 then 1. Four seconds later the coin is
		// collected, and then they are tapped as 1 then 0.
		Tap ("Glass0", "Glass1");
		Run (4);
		Collect ();
		Tap ("Glass1", "Glass0");
		Run (1.1f);
		Done (30);
	}

	[Fact]
	public void Level031 ()
	{
		Build (31, () =>
		{
			Level031Key key = Clear (Item ("Key", 3, 3, false, Spot ("Door", 3, 0))).gameObject.AddComponent<Level031Key> ();
			key.controller = controller;
			key.starDoor = key.starKey = star;
			key.door = key.GetComponent<Entity> ().objects[0];
			Level031CellController cells = Clear (Add<Level031CellController> ("Cells", 0, 0, sprite));
			cells.key = key;
			cells.coin = NewCoin (0, 3);
			cells.cells = new Level031Cell[2];
			for (int i = 0; i < 2; i++)
			{
				Level031Cell cell = cells.cells[i] = Clear (Add<Level031Cell> ("Cell" + i, i, 0, box, sprite));
				cell.transform.SetParent (cells.transform);
				cell.star = star;
				cell.controller = cells;
				cell.black = cell.GetComponent<SpriteRenderer> ();
				cell.glow = Add<SpriteRenderer> ("Glow" + i, i, 0);
			}
			cells.gameObject.SetActive (false);
			Level031Board board = Add<Level031Board> ("Board", 0, 0, box, sprite);
			board.star = star;
			board.controller = cells;
		});
		Tap ("Board");
		bool[] lit = new bool[2];
		// The loop steps at most 300 frames, or until the key is on. It records every cell that
		// reaches full alpha, but it taps a lit cell only after frame 150, so both cells can be
		// seen lit once before any tap.
		for (int frame = 0; frame < 300 && !IsOn ("Key"); frame++)
		{
			for (int i = 0; i < 2; i++)
			{
				if (Alpha ("Cell" + i) >= 1)
				{
					lit[i] = true;
					if (frame > 150)
					{
						Tap ("Cell" + i);
					}
				}
			}
			EngineHost.Step ();
		}
		// Both cells must have been seen lit at least once during the loop.
		Assert.True (lit[0] && lit[1]);
		Run (0.3f);
		Collect ();
		DragTo ("Key", "Door");
		Done (31);
	}

	[Fact]
	public void Level032 ()
	{
		Build (32, () =>
		{
			Level032Key key = Clear (Item ("Key", 3, 3, false, Spot ("Door", 3, 0))).gameObject.AddComponent<Level032Key> ();
			key.controller = controller;
			key.starDoor = key.starKey = star;
			key.door = key.GetComponent<Entity> ().objects[0];
			Level032Clock clock = Add<Level032Clock> ("Clock", -1.1f, 1.5f, sprite);
			clock.clockStar = clock.topStar = clock.clockKeyStar = star;
			clock.top = Item ("Top", 2, 2, false, Spot ("TopSpot", -1, 2)).transform;
			clock.clockKeyEntity = Item ("ClockKey", 2, -3, true);
			clock.close = clock.GetComponent<SpriteRenderer> ();
			clock.open = Clear (Add<SpriteRenderer> ("Open", -1.1f, 1.5f));
			clock.key = key;
			for (int i = 0; i < 5; i++)
			{
				Level032Gear gear = Add<Level032Gear> ("Gear" + i, i - 2, -1, box, sprite);
				gear.star = star;
				gear.clock = clock;
				// Only Gear2 to Gear4 start with colliders on. Gear0 is handed to the books and
				// Gear1 to the chair, so they are reached through those objects.
				gear.GetComponent<Collider2D> ().enabled = i > 1;
			}
			Level032Books books = Add<Level032Books> ("Books", 0, 0, box);
			books.dragTo = 2;
			books.limit = 0.5f;
			books.dragAxis = DragAxis.Y;
			books.isDisableOnComplete = true;
			books.star = books.gearStar = star;
			books.gear = Find (scene.gameObject, "Gear0").GetComponent<Collider2D> ();
			Level032Chair chair = Add<Level032Chair> ("Chair", -3, 0);
			chair.scisorsStar = chair.gearStar = star;
			chair.scisors = Item ("Scissors", -3, -3, true, chair.transform);
			chair.brokenChair = Clear (Add<SpriteRenderer> ("Broken", -3, 0));
			chair.gear = Clear (Find (scene.gameObject, "Gear1").GetComponent<SpriteRenderer> ());
		});
		EngineHost.Drag (Find ("Books"), new Vector3 (0, 2, 0));
		Run (0.6f);
		DragTo ("Scissors", "Chair");
		// All five gears are tapped in index order after the books and the scissors steps.
		for (int i = 0; i < 5; i++)
		{
			Tap ("Gear" + i);
		}
		Run (0.7f);
		DragTo ("Top", "TopSpot");
		DragTo ("ClockKey", "Clock", 1);
		DragTo ("Key", "Door");
		Done (32);
	}

	[Fact]
	public void Level033 ()
	{
		Build (33, () =>
		{
			Level033ElementController puzzle = Add<Level033ElementController> ("Puzzle", 0, 0);
			puzzle.controller = controller;
			puzzle.shuffling = "54";
			puzzle.elements = new Level033Element[9];
			for (int i = 0; i < 9; i++)
			{
				// Tiles form a 3 by 3 grid with x = i % 3 and y = -(i / 3). For example, Tile5
				// sits at (2, -1).
				Level033Element tile = puzzle.elements[i] = Add<Level033Element> ("Tile" + i, i % 3, -(i / 3), box, sprite);
				tile.value = i;
				tile.controller = puzzle;
				// Tile 8 gets no star, and every tile, tile 8 included, has tile 8 as its last.
				tile.star = i < 8 ? star : null;
			}
			Array.ForEach (puzzle.elements, tile => tile.last = puzzle.elements[8]);
		});
		Run (2);
		// After 2 s, Tile4 and then Tile5 are tapped, the reverse of the digits in the shuffling
		// string "54".
		Tap ("Tile4");
		Run (0.3f);
		Tap ("Tile5");
		Run (0.8f);
		Done (33);
	}

	[Fact]
	public void Level034 ()
	{
		Build (34, () =>
		{
			Level034Key key = Clear (Item ("Key", 3, 3, false, Spot ("Door", 3, 0))).gameObject.AddComponent<Level034Key> ();
			key.controller = controller;
			key.starDoor = key.starKey = star;
			key.door = key.GetComponent<Entity> ().objects[0];
			Level034Broom broom = Add<Level034Broom> ("Broom", 1, -3.5f, box);
			broom.star = star;
			broom.brokenGlass = Clear (Add<SpriteRenderer> ("Glass", 0, 0));
			broom.key = key;
			Level034Lamp lamp = Add<Level034Lamp> ("Lamp", 0, 3);
			lamp.decors = new[] { Add<Level034Decor> ("Decor", 1, 2) };
			lamp.decors[0].floor = Spot ("Floor", 0, -4);
			lamp.keySphere = Add<SpriteRenderer> ("Sphere", 0, 2);
			lamp.brokenGlass = broom.brokenGlass;
			lamp.key = key;
			lamp.broom = broom;
			Level034Wood wood = Add<Level034Wood> ("Wood", -3, 0, box);
			wood.coin = NewCoin (-3, 0);
			wood.endPos = new Vector3 (-3, 1, 0);
		});
		// The wood is tapped three times before its coin is collected.
		for (int i = 0; i < 3; i++)
		{
			Tap ("Wood");
		}
		Run (0.5f);
		Collect ();
		Transform lamp = Find ("Lamp").transform;
		// For at most 3000 frames, or until the broom is active, each frame compares the lamp
		// rotation's quaternion z component before and after a step. It then sets a small x
		// acceleration of 0.01 in the direction that z moved.
		for (int frame = 0; frame < 3000 && !Find ("Broom").GetComponent<Level034Broom> ().isActivate; frame++)
		{
			float z = lamp.rotation.z;
			EngineHost.Step ();
			EngineHost.SetAcceleration (new Vector3 (lamp.rotation.z > z ? 0.01f : -0.01f, -1, 0));
		}
		// The broom is dragged directly to the broken glass's position with 40 as the last
		// argument.
		EngineHost.Drag (Find ("Broom"), Find ("Glass").transform.position, 40);
		Run (0.5f);
		DragTo ("Key", "Door");
		Done (34);
	}

	[Fact]
	public void Level035 ()
	{
		Build (35, () =>
		{
			Level035Key key = Clear (Item ("Key", 1, -2.6f, false, Spot ("Door", 3, 0))).gameObject.AddComponent<Level035Key> ();
			key.controller = controller;
			key.starDoor = key.starKey = star;
			key.door = key.GetComponent<Entity> ().objects[0];
			Level035Arrow arrow = Add<Level035Arrow> ("Arrow", -1.5f, 0, box, sprite);
			arrow.bow = Add<Level035Bow> ("Bow", -2, 0, box);
			arrow.bow.arrow = arrow.transform;
			arrow.bow.star = star;
			arrow.heart = Add<Level035Heart> ("Heart", 1.27f, -0.1f, sprite);
			arrow.heart.star = star;
			arrow.heart.key = key;
			arrow.heart.brokenHeart = Clear (Add<SpriteRenderer> ("Broken", 1.27f, -2.6f));
		});
		// The arrow is tapped, then the bow is swiped 20 units down, and the arrow is tapped again
		// before the 1.2 s wait and the key drag.
		Tap ("Arrow");
		Run (0.4f);
		Swipe ("Bow", 0, -20);
		Tap ("Arrow");
		Run (1.2f);
		DragTo ("Key", "Door");
		Done (35);
	}

	[Fact]
	public void Level036 ()
	{
		Build (36, () =>
		{
			Level036MatchBox matchBox = Item ("MatchBox", -2, -2, false).gameObject.AddComponent<Level036MatchBox> ();
			matchBox.star = star;
			matchBox.columnRag = Add<Level036DragRag> ("ColumnRag", 0, 2, box, sprite);
			matchBox.columnRag.star = star;
			matchBox.lampRag = Add<Level036TapRag> ("LampRag", 2, 2, box, sprite);
			matchBox.lampRag.star = star;
			matchBox.lamp = Off (Add<Level036Lamp> ("Lamp", 2, 0, box, sprite));
			matchBox.lamp.star = star;
			matchBox.lamp.lampFire = Sprite.Create ("Fire");
			matchBox.lamp.lampRag = matchBox.lampRag;
			matchBox.lamp.numbers = new[] { Clear (Add<SpriteRenderer> ("Number", 2, -2)) };
			Add<Level036Rock> ("Rock", -3, 0, box).star = star;
		});
		Swipe ("ColumnRag", 1, 0);
		Tap ("LampRag");
		DragTo ("MatchBox", "Lamp");
		Assert.Equal ("Fire", Find ("Lamp").GetComponent<SpriteRenderer> ().sprite.name);
		SpriteRenderer number = Find ("Number").GetComponent<SpriteRenderer> ();
		float seen = 0;
		// A listener on the lamp's onDrag records the highest alpha the number reaches while the
		// drag runs. The number must hit full alpha at some point and be back at 0 afterwards.
		Find ("Lamp").GetComponent<Level036Lamp> ().onDrag.AddAction (() => seen = Math.Max (seen, number.color.a));
		EngineHost.Drag (Find ("Lamp"), number.transform.position);
		Assert.True (seen >= 1 && number.color.a == 0);
		Swipe ("Rock", 0, 1);
		Run (0.4f);
		// After the rock is swiped up by 1 and given 0.4 s, its z angle must read 292 to one
		// decimal place. This test does not call Done.
		Assert.Equal (292, Find ("Rock").transform.eulerAngles.z, 1);
	}

	[Fact]
	public void Level037 ()
	{
		Build (37, () =>
		{
			Level037Key key = Clear (Item ("Key", 1, 1, false, Add<Transform> ("Lock", 3, 0, sprite))).gameObject.AddComponent<Level037Key> ();
			key.controller = controller;
			key.starDoor = key.starKey = star;
			key.@lock = key.GetComponent<Entity> ().objects[0];
			Level037BigBook bigBook = Clear (Add<Level037BigBook> ("BigBook", 0, 0, sprite));
			bigBook.key = key;
			bigBook.coin = NewCoin (0, 1);
			bigBook.books = new Level037Book[2];
			for (int i = 0; i < 2; i++)
			{
				Level037Book book = bigBook.books[i] = Add<Level037Book> ("Book" + i, 4 * i - 2, 2, box, sprite);
				book.star = star;
				book.bigBook = bigBook;
				// Book0 holds the coin and Book1 holds the key.
				book.isCoin = i == 0;
				book.isKey = i == 1;
			}
		});
		Tap ("Book0", "Book1");
		Run (0.4f);
		// After both books are tapped, Book1 must be fully opaque. The coin is then collected, and
		// 2.5 s pass before Book1 is tapped again.
		Assert.Equal (1, Alpha ("Book1"));
		Collect ();
		Run (2.5f);
		Tap ("Book1");
		Run (0.7f);
		DragTo ("Key", "Lock", 1.2f);
		Done (37);
	}

	[Fact]
	public void Level038 ()
	{
		Build (38, () =>
		{
			GameObject board = Spot ("Board", 0, 0).gameObject;
			Level038CirclesController rings = Add<Level038CirclesController> ("Rings", 0, 0);
			rings.controller = controller;
			rings.lockpick = Spot ("Pick", 0, 0);
			rings.lockpickMove = Spot ("PickMove", 0, 0);
			rings.parts = new[] { Add<SpriteRenderer> ("Part", 0, 0) };
			rings.circles = new Level038Circle[2];
			for (int i = 0; i < 2; i++)
			{
				Level038Circle ring = rings.circles[i] = Add<Level038Circle> ("Ring" + i, 0, 0);
				ring.transform.SetParent (board.transform);
				ring.controller = rings;
				ring.isEnabled = i == 0;
				// Ring0 gets nextAngle 90 and lockpickPos 0, and Ring1 gets 270 and 1. Only Ring0
				// starts enabled.
				ring.nextAngle = 90 + 180 * i;
				ring.lockpickPos = i;
			}
			// The board is deactivated after its rings are parented to it.
			board.SetActive (false);
			Level038Lockpick lockpick = Item ("Lockpick", -3, -3, false, Spot ("Keyhole", 0, -1)).gameObject.AddComponent<Level038Lockpick> ();
			lockpick.star = star;
			lockpick.board = board;
			// Items are created from index 1 down to 0 so that Item1 already exists when Item0
			// looks it up by name for its next. Only Item0 starts with its collider on.
			for (int i = 1; i >= 0; i--)
			{
				Level038Item item = Add<Level038Item> ("Item" + i, i - 3, 3, box, sprite);
				item.next = i == 0 ? Find (scene.gameObject, "Item1").GetComponent<Level038Item> () : null;
				item.lockPick = lockpick.GetComponent<Collider2D> ();
				item.GetComponent<Collider2D> ().enabled = i == 0;
			}
		});
		Tap ("Item0");
		Run (0.4f);
		Tap ("Item1");
		Run (0.4f);
		DragTo ("Lockpick", "Keyhole");
		// After the lockpick is placed, tilt is set right for 4 s and then left for 5 s.
		EngineHost.SetAcceleration (new Vector3 (1, 0, 0));
		Run (4);
		EngineHost.SetAcceleration (new Vector3 (-1, 0, 0));
		Run (5);
		Done (38);
	}

	[Fact]
	public void Level039 ()
	{
		Build (39, () =>
		{
			Level039Bell bell = Add<Level039Bell> ("Bell", 0, 2, box);
			bell.star = star;
			bell.animator = bell.gameObject.AddComponent<Animator> ();
		});
		Tap ("Bell");
		Run (2);
		// After 2 s the bell's Animator must be in the "Cleaning" state. This test does not call
		// Done.
		Assert.Equal ("Cleaning", Find ("Bell").GetComponent<Animator> ().currentState);
	}

	[Fact]
	public void Level040 ()
	{
		Build (40, () =>
		{
			Level040BigBook bigBook = Off (Clear (Add<Level040BigBook> ("BigBook", 0, 0, box, sprite)));
			bigBook.keyRend = Clear (Item ("Key", 1, 1, false, Spot ("Door", 3, 0))).GetComponent<SpriteRenderer> ();
			bigBook.textMesh = Add<TextMesh> ("Text", 0, 0);
			// The text starts fully transparent.
			bigBook.textMesh.color = new Color (1, 1, 1, 0);
			bigBook.door = bigBook.keyRend.GetComponent<Entity> ().objects[0];
			bigBook.controller = controller;
			bigBook.starKey = bigBook.starDoor = star;
			bigBook.books = new Level040BookButton[2];
			for (int i = 0; i < 2; i++)
			{
				Level040BookButton book = bigBook.books[i] = Add<Level040BookButton> ("Book" + i, i, 3, box);
				book.bigBook = bigBook;
				// Book0's number is "12" and Book1's is "21" (12 + 9 * i), and only Book1 is
				// listed in controlBooks.
				book.number = (12 + 9 * i).ToString ();
				book.star = star;
			}
			bigBook.controlBooks = new[] { bigBook.books[1] };
		});
		Tap ("Book1");
		Run (0.6f);
		// The key is dragged to the door with 0 as the last argument, after the 0.6 s wait that
		// follows the Book1 tap.
		DragTo ("Key", "Door", 0);
		Done (40);
	}
}
