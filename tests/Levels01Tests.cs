/*
 * Runs levels 1 through 20 end to end through the GameTest helpers. Each test except Level001
 * calls Build with the level number and a callback that adds components to named objects and
 * assigns the fields that link them. The test then drives input by object name with Tap, Swipe,
 * DragTo and Type and lets time pass with Run. It asserts intermediate states and ends with Done
 * for the same level number. Later steps find objects only by the names given in the callback, so
 * a renamed object breaks every Tap, DragTo, Find or Alpha call that uses the old name.
 */
using UnityEngine;
using Xunit;

public class Levels01Tests : GameTest
{
	/// <summary>
	/// Shorthand that adds a SpriteRenderer under the given name through Add at (x, y), defaulting
	/// to the origin, with no extra component types.
	/// </summary>
	private SpriteRenderer Sprite (string name, float x = 0, float y = 0)
	{
		return Add<SpriteRenderer> (name, x, y);
	}

	[Fact]
	public void Level001 ()
	{
		// Level001 is the only test here that uses the registered prefab and GameManager.LoadLevel
		// instead of Build, so the prefab is registered before the load.
		Level001Prefab.Register ();
		GameManager.Instance.LoadLevel (1);
		Run (2);
		// After two seconds of running, the loaded location is stored in the inherited level
		// field, which the helpers below then work against.
		level = GameManager.Instance.currentLocation;
		// Tapping planks 3 and 1 must leave the level incomplete, and plank 2 is the tap that
		// finishes it.
		Tap ("WoodPlank3", "WoodPlank1");
		Assert.False (IsComplete ());
		Tap ("WoodPlank2");
		Done (1);
	}

	[Fact]
	public void Level002 ()
	{
		Build (2, () =>
		{
			Level002Lock lockOnDoor = Add<Level002Lock> ("Lock", 3, 0, sprite);
			// The key Item is given the lock's transform, the same object the later DragTo aims
			// the key at.
			lockOnDoor.keyEntity = Item ("Key", 0, -1, true, lockOnDoor.transform);
			lockOnDoor.controller = controller;
			lockOnDoor.starLock = lockOnDoor.starKey = star;
			Level002Bush bush = Add<Level002Bush> ("Bush", 0, 0, box);
			// The swipe below moves the bush by the same -1.5 in x that dragTo names.
			bush.dragTo = -1.5f;
			bush.limit = 0.3f;
			bush.key = lockOnDoor.keyEntity.transform;
			bush.locker = lockOnDoor.transform;
		});
		Swipe ("Bush", -1.5f, 0);
		// The 0.6 s wait comes between the bush swipe and the key drag.
		Run (0.6f);
		DragTo ("Key", "Lock", 0.6f);
		Done (2);
	}

	[Fact]
	public void Level003 ()
	{
		Build (3, () =>
		{
			Level003LeversController panel = Add<Level003LeversController> ("Panel", 0, 0);
			panel.controller = controller;
			panel.coin = NewCoin ();
			panel.levers = new Level003Lever[3];
			for (int i = 0; i < 3; i++)
			{
				// Levers sit at x -1, 0 and 1 (i - 1), each with its stick one unit above it, and
				// every lever points back to the shared panel.
				Level003Lever lever = panel.levers[i] = Add<Level003Lever> ("Lever" + i, i - 1, 0, box);
				lever.leverStick = Spot ("Stick" + i, i - 1, 1);
				lever.leversController = panel;
				lever.star = star;
			}
		});
		// Levers are pulled out of index order, 2 then 0, then the coin is collected, and lever 1
		// is pulled last before the 0.7 s wait and Done.
		Tap ("Lever2", "Lever0");
		Collect ();
		Tap ("Lever1");
		Run (0.7f);
		Done (3);
	}

	[Fact]
	public void Level004 ()
	{
		Build (4, () =>
		{
			Level004Door door = Add<Level004Door> ("Door", 3, 0);
			door.controller = controller;
			door.starKey = door.starDoor = star;
			door.keyEntity = Item ("Key", 0, 0, true, door.transform);
			// The whole key starts inactive, and both parts name it as their combinedEntity, so
			// the test reaches it only by joining Part0 and Part1.
			door.keyEntity.gameObject.SetActive (false);
			Entity[] parts = new Entity[2];
			for (int i = 0; i < 2; i++)
			{
				parts[i] = Item ("Part" + i, i - 1, 3, false);
				parts[i].combinedEntity = door.keyEntity;
			}
			door.keyPartOne = parts[0];
			door.keyPartTwo = parts[1];
			for (int i = 0; i < 2; i++)
			{
				Level004Till till = parts[i].gameObject.AddComponent<Level004Till> ();
				till.keyPart = parts[i].GetComponent<Collider2D> ();
				// With i = 0 the drop position is (-1, -2, 0), and with i = 1 it is (1, -2, 0);
				// each part's secondPart is the other part.
				till.dropPosition = new Vector3 (2 * i - 1, -2, 0);
				till.dropAngle = 30;
				till.secondPart = parts[1 - i].transform;
				till.star = star;
			}
		});
		// The tilt is set and 1.2 s pass before the parts are dragged together and the key is
		// taken to the door.
		EngineHost.SetAcceleration (new Vector3 (-0.8f, -0.6f, 0));
		Run (1.2f);
		DragTo ("Part0", "Part1");
		DragTo ("Key", "Door");
		Done (4);
	}

	[Fact]
	public void Level006 ()
	{
		Build (6, () =>
		{
			Level006DragChain chain = Add<Level006DragChain> ("Chain", 0, 0, box);
			// The chain moves only along Y toward -2, which matches the downward swipe of 2.
			chain.dragAxis = DragAxis.Y;
			chain.dragTo = -2;
			chain.limit = 0.3f;
			chain.door = Spot ("Door", 2, 0.55f);
			chain.controller = controller;
			chain.starChain = star;
		});
		Swipe ("Chain", 0, -2);
		Run (0.6f);
		// The door starts at y 0.55 and must end at 3.55, three units higher, compared to two
		// decimal places.
		Assert.Equal (3.55f, Find ("Door").transform.localPosition.y, 2);
		Done (6);
	}

	[Fact]
	public void Level007 ()
	{
		Build (7, () =>
		{
			Level007Door door = Add<Level007Door> ("Door", 0, 0);
			door.controller = controller;
			door.coin = NewCoin ();
			door.starLock = door.starOil = door.starCrowbar = star;
			door.locker = Sprite ("Locker", 0, 2);
			door.crowbarEntity = Item ("Crowbar", -3, -3, true, door.locker.transform);
			door.anchors = new Level007Anchor[2];
			for (int i = 0; i < 2; i++)
			{
				// The anchors sit at x -2 and 2 (4 * i - 2), and each one has its own damaged
				// sprite.
				door.anchors[i] = Add<Level007Anchor> ("Anchor" + i, 4 * i - 2, 0, sprite);
				door.anchors[i].damagedAnchor = Sprite ("Damaged" + i);
				door.anchors[i].star = star;
			}
			// One oil Item lists both anchors, so the same object is dragged twice, once to each
			// anchor.
			door.oilEntity = Item ("Oil", 3, -3, true, door.anchors[0].transform, door.anchors[1].transform);
		});
		Collect ();
		DragTo ("Oil", "Anchor0");
		DragTo ("Crowbar", "Locker", 1.1f);
		// Oiling one anchor and using the crowbar is not enough to finish the level.
		Assert.False (IsComplete ());
		DragTo ("Oil", "Anchor1", 0.1f);
		// After the second anchor is oiled, the Oil object can no longer be found.
		Assert.Null (Find ("Oil"));
		Done (7);
	}

	[Fact]
	public void Level008 ()
	{
		Build (8, () =>
		{
			Level008Water water = Add<Level008Water> ("Tap", -3, 2, box);
			water.controller = controller;
			water.starLock = water.starKey = water.starBucket = water.starWater = star;
			water.door = Spot ("Door", 3, 0);
			water.bush = Sprite ("Bush", 0, 2);
			water.roses = Clear (Sprite ("Roses", 0, 2));
			water.bucketWater = Clear (Sprite ("BucketWater"));
			water.fog = Add<ParticleSystem> ("Fog", 0, 0);
			// The bucket's target is the Source spot, which is where the bucket is dragged first.
			water.bucketEntity = Item ("Bucket", 0, -3, false, Spot ("Source", -3, 0));
			water.keyEntity = Clear (Item ("Key", 0, 2, false, water.door));
		});
		Tap ("Tap");
		DragTo ("Bucket", "Source");
		// The bucket is poured on the bush twice before the roses are checked for full alpha.
		DragTo ("Bucket", "Bush", 1);
		DragTo ("Bucket", "Bush", 1);
		Assert.Equal (1, Alpha ("Roses"));
		DragTo ("Key", "Door", 0.1f);
		Done (8);
	}

	[Fact]
	public void Level009 ()
	{
		Build (9, () =>
		{
			Level009PartsController panel = Add<Level009PartsController> ("Panel", 0, 0);
			panel.controller = controller;
			panel.parts = new Level009Part[2];
			for (int i = 0; i < 2; i++)
			{
				Level009Part part = panel.parts[i] = Add<Level009Part> ("Part" + i, 0, i, box);
				part.wrapper = part.transform;
				// Both parts start in the CENTER state, and each part's wrapper is its own
				// transform.
				part.partState = Level009Part.PartState.CENTER;
				part.line = Sprite ("Line" + i);
				part.controller = panel;
				part.star = star;
			}
		});
		Swipe ("Part0", 2, 0);
		Run (0.5f);
		Assert.False (IsComplete ());
		Swipe ("Part1", 1, 0);
		Run (0.5f);
		// Part1 starts at x 0 and is swiped by 1, yet it must end at x 1.59, checked to two
		// decimals.
		Assert.Equal (1.59f, Find ("Part1").transform.localPosition.x, 2);
		Done (9);
	}

	[Fact]
	public void Level010 ()
	{
		Build (10, () =>
		{
			Level010Door door = Add<Level010Door> ("Door", 3, 0);
			door.controller = controller;
			door.starLock = door.starKey = star;
			door.keyEntity = Item ("Key", 0, 0, false, door.transform);
			Level010Fireplase fire = Add<Level010Fireplase> ("Fireplace", -2, 0);
			fire.candleEntity = Item ("Candle", 0, -3, true);
			fire.firewood = Item ("Firewood", 2, -3, true, fire.transform);
			fire.firewoodPatch = Clear (Sprite ("FirewoodPatch"));
			fire.firePatch = Clear (Sprite ("FirePatch", -2, 0));
			fire.darkOverlay = Sprite ("Dark");
			fire.bonfire = Add<ParticleSystem> ("Bonfire", 0, 0);
			fire.key = door.keyEntity.GetComponent<Collider2D> ();
			fire.coin = NewCoin ();
			fire.starFireplace = fire.starFirewood = fire.starCandle = fire.starKey = star;
		});
		DragTo ("Candle", "FirePatch");
		DragTo ("Firewood", "Fireplace");
		// The candle goes to the fire patch a second time, after the firewood is placed.
		DragTo ("Candle", "FirePatch", 2.8f);
		Collect ();
		DragTo ("Key", "Door", 0.1f);
		Done (10);
	}

	[Fact]
	public void Level011 ()
	{
		Build (11, () =>
		{
			Level011Keyboard keyboard = Add<Level011Keyboard> ("Keyboard", 0, 0, box);
			keyboard.controller = controller;
			// The password is the same string the test types after tapping the keyboard.
			keyboard.password = "2718";
			keyboard.starKeyboard = keyboard.starKey = keyboard.starLock = star;
			keyboard.door = Spot ("Door", 3, 0);
			keyboard.key = Clear (Item ("Key", -2, 0, false, keyboard.door)).GetComponent<SpriteRenderer> ();
			keyboard.chestTop = Clear (Sprite ("ChestTop"));
		});
		Tap ("Keyboard");
		Type ("2718");
		Run (0.5f);
		DragTo ("Key", "Door", 0.1f);
		Done (11);
	}

	[Fact]
	public void Level012 ()
	{
		Build (12, () =>
		{
			Level012LocksController panel = Add<Level012LocksController> ("Panel", 0, 0);
			panel.controller = controller;
			panel.locks = new Level012Lock[2];
			for (int i = 0; i < 2; i++)
			{
				Level012Lock lockOnDoor = panel.locks[i] = Add<Level012Lock> ("Lock" + i, 0, i);
				lockOnDoor.woodPlank = Sprite ("Plank" + i, 0, i);
				lockOnDoor.lockElements = new SpriteRenderer[0];
				lockOnDoor.star = star;
			}
			for (int i = 0; i < 2; i++)
			{
				Level012Book book = Add<Level012Book> ("Book" + i, i, -2, box);
				book.locks = panel.locks;
				// For Book0 (i = 0) the displacements are {1, 3}, and for Book1 (i = 1) they are
				// {1, 1}.
				book.displacements = new int[] { 1, 3 - 2 * i };
				book.controller = panel;
			}
		});
		Tap ("Book0");
		Run (0.3f);
		Tap ("Book0");
		Run (0.3f);
		// After Book0 is tapped twice, the second plank must sit at x 0.35 before Book1 is tapped.
		Assert.Equal (0.35f, Find ("Plank1").transform.localPosition.x, 2);
		Tap ("Book1");
		Run (0.3f);
		Done (12);
	}

	[Fact]
	public void Level013 ()
	{
		string[] names = { "flowers", "chairWhite", "chairRed", "table", "armchair", "woodenChair" };
		Build (13, () =>
		{
			Level013ElementsController panel = Add<Level013ElementsController> ("Panel", 0, 0);
			panel.controller = controller;
			panel.coin = NewCoin ();
			for (int i = 0; i < 6; i++)
			{
				Level013DragElements element = Add<Level013DragElements> (names[i], i - 3, 0, box);
				element.dropPosition = new Vector3 (i - 3, -3, 0);
				element.star = star;
				// Only the first three elements (flowers, chairWhite, chairRed) start with their
				// colliders on. The table at index 3 does not, so the first swipe on it must leave
				// it at y 0.
				element.GetComponent<Collider2D> ().enabled = i < 3;
				// Each element is stored by reflection in the panel's public field of the same
				// name. GetField returns null for a name with no such field, and SetValue then
				// throws.
				typeof (Level013ElementsController).GetField (names[i]).SetValue (panel, element);
			}
		});
		Swipe ("table", 0, -2);
		Run (0.5f);
		Assert.Equal (0, Find ("table").transform.localPosition.y);
		// Swiping all six in array order also swipes the elements that start disabled, and the
		// coin is then collected.
		for (int i = 0; i < 6; i++)
		{
			Swipe (names[i], 0, -2);
			Run (0.5f);
		}
		Collect ();
		Done (13);
	}

	[Fact]
	public void Level014 ()
	{
		Build (14, () =>
		{
			Level014CellsController panel = Add<Level014CellsController> ("Panel", 0, 0);
			panel.controller = controller;
			panel.puzzleBg = Sprite ("Background");
			panel.cells = new Level014Cell[2];
			for (int i = 0; i < 2; i++)
			{
				panel.cells[i] = Add<Level014Cell> ("Cell" + i, 2 * i - 1, 0);
			}
			for (int i = 0; i < 2; i++)
			{
				// Part0 starts at x 1 under Cell1, and Part1 starts at x -1 under Cell0. Each part
				// is the validPart of the opposite cell, so both start in the wrong cell.
				Level014Part part = Add<Level014Part> ("Part" + i, 1 - 2 * i, 0, box, sprite);
				part.transform.SetParent (panel.cells[1 - i].transform);
				part.cellsController = panel;
				// Part0 gets state 1 and Part1 gets state 0.
				part.state = 1 - i;
				part.star = star;
				panel.cells[i].validPart = part;
			}
		});
		DragTo ("Part0", "Cell0");
		// Dropping Part0 on Cell0 reparents it there, but the level stays incomplete until Part0
		// is also tapped.
		Assert.Equal (Find ("Cell0").transform, Find ("Part0").transform.parent);
		Assert.False (IsComplete ());
		Tap ("Part0");
		Done (14);
	}

	[Fact]
	public void Level015 ()
	{
		Build (15, () =>
		{
			Level015Mop mop = Add<Level015Mop> ("Mop", 0.2f, 0, box);
			mop.dirt = Sprite ("Dirt");
			mop.web = Sprite ("Web");
			// Candles, secret door and shelf are passed through Off, and the mop reaches the
			// candles only through the collider it is given.
			Level015Candles candles = Off (Add<Level015Candles> ("Candles", -3, 2, box));
			mop.candles = candles.GetComponent<Collider2D> ();
			mop.starMop = mop.starDirt = mop.starCandles = star;
			candles.candlesRend = new SpriteRenderer[] { Clear (Sprite ("Candle0")), Clear (Sprite ("Candle1")) };
			candles.candlesRendOnMirror = new SpriteRenderer[] { Clear (Sprite ("Mirror0")) };
			candles.candlesParticle = new ParticleSystem[] { Add<ParticleSystem> ("Flame0", 0, 0), Add<ParticleSystem> ("Flame1", 0, 0) };
			candles.rays = new SpriteRenderer[] { Sprite ("Ray0"), Sprite ("Ray1") };
			candles.starCandles = candles.starSecretHandler = star;
			Level015SecretDoor secretDoor = Off (Add<Level015SecretDoor> ("SecretDoor", 3, 2, box));
			candles.secretDoor = secretDoor.GetComponent<Collider2D> ();
			secretDoor.candlesController = candles;
			Level015Shelf shelf = Off (Clear (Add<Level015Shelf> ("Shelf", 3, -2, box, sprite)));
			shelf.handlerEntity = Item ("Handler", 3, 3, false, shelf.transform);
			secretDoor.secretHandler = shelf.handlerEntity.GetComponent<Collider2D> ();
			shelf.door = Spot ("Door", -3, -2);
			shelf.keyRend = Clear (Item ("Key", 0, -3, false, shelf.door)).GetComponent<SpriteRenderer> ();
			shelf.handlerRend = Clear (Sprite ("HandlerOnShelf"));
			shelf.controller = controller;
			shelf.starDoor = shelf.starSecretHandler = shelf.starShelf = shelf.starKey = star;
		});
		// The mop is swiped back by 0.2 to the origin with a fourth argument of 30. After 0.1 s
		// the mop object must be inactive.
		Swipe ("Mop", -0.2f, 0, 30);
		Run (0.1f);
		Assert.False (Find ("Mop").activeSelf);
		Tap ("Candles");
		Run (0.2f);
		// The candles are tapped twice with waits between the taps, and they must report on before
		// the secret door is tapped.
		Tap ("Candles");
		Run (0.4f);
		Assert.True (IsOn ("Candles"));
		Run (0.6f);
		Tap ("SecretDoor");
		Run (0.4f);
		DragTo ("Handler", "Shelf");
		Tap ("Shelf");
		Run (0.4f);
		DragTo ("Key", "Door", 0.1f);
		Done (15);
	}

	[Fact]
	public void Level016 ()
	{
		Build (16, () =>
		{
			Level016Controller panel = Add<Level016Controller> ("Panel", 0, 0);
			panel.controller = controller;
			panel.coin = NewCoin ();
			panel.oxEar = Clear (Sprite ("OxEar"));
			Level016Torch torch = Add<Level016Torch> ("Torch", -3, 0, box);
			torch.shadow = Clear (Sprite ("Shadow"));
			torch.fire = Clear (Sprite ("Fire"));
			torch.fire.gameObject.SetActive (false);
			torch.star = star;
			torch.parts = panel.parts = new Level016Part[2];
			for (int i = 0; i < 2; i++)
			{
				Level016Part part = panel.parts[i] = Add<Level016Part> ("Part" + i, i, 0, box, sprite);
				part.torch = torch;
				// Every part shares the same valid rotation of 90 degrees about z with flipX set.
				part.validRotation = new Vector3 (0, 0, 90);
				part.validFlipX = true;
				part.star = star;
				part.controller = panel;
			}
		});
		// Part0 and the torch are tapped, and after 1.1 s Part0 is tapped twice and Part1 once.
		// The level is still incomplete until Part0 gets one more tap.
		Tap ("Part0", "Torch");
		Run (1.1f);
		Tap ("Part0", "Part0", "Part1");
		Assert.False (IsComplete ());
		Tap ("Part0");
		// After that last tap, Part0's z angle must read 90 to one decimal place.
		Assert.Equal (90, Find ("Part0").transform.eulerAngles.z, 1);
		Collect ();
		Done (16);
	}

	[Fact]
	public void Level017 ()
	{
		Build (17, () =>
		{
			Level017Controller panel = Add<Level017Controller> ("Panel", 0, 0);
			panel.controller = controller;
			panel.mosaicField = Sprite ("Mosaic");
			panel.parts = new Level017PuzzlePart[3];
			for (int i = 0; i < 3; i++)
			{
				Level017PuzzlePart part = panel.parts[i] = Add<Level017PuzzlePart> ("Part" + i, i, -3, box, sprite);
				// Parts start at y -3, and their valid positions are at y 0 with the same x index.
				part.validPosition = new Vector3 (i, 0, 0);
				part.star = star;
				part.controller = panel;
			}
		});
		Tap ("Part0", "Part1");
		Run (0.3f);
		Tap ("Part2");
		// Right after the 0.45 s wait the level is still incomplete. After 0.4 s more,
		// AudioSource.plays must hold exactly one "Unlock" entry.
		Run (0.45f);
		Assert.False (IsComplete ());
		Run (0.4f);
		Assert.Single (AudioSource.plays, "Unlock");
		Done (17);
	}

	[Fact]
	public void Level018 ()
	{
		Build (18, () =>
		{
			Level018Knight knight = Add<Level018Knight> ("Knight", 0, 0);
			knight.knightIdle = Sprite ("Idle");
			knight.knight = Sprite ("KnightBody");
			knight.tile = Sprite ("Tile", 2, 0);
			knight.hand = Spot ("Hand", 0, 1);
			knight.daggerEntity = Item ("Dagger", 0, -3, false, knight.tile.transform);
			knight.starDagger = knight.starHandler = star;
			// The handle starts through Off, and the knight is given its collider.
			Level018Handler handler = Off (Add<Level018Handler> ("Handle", 2, 0, box));
			knight.handler = handler.GetComponent<Collider2D> ();
			handler.door = Spot ("Door", -2, 0);
			handler.controller = controller;
			handler.knight = knight;
		});
		// The 1.8 s wait comes before the dagger is dragged to the tile.
		Run (1.8f);
		DragTo ("Dagger", "Tile", 0.2f);
		Tap ("Handle");
		Run (0.5f);
		Done (18);
	}

	[Fact]
	public void Level019 ()
	{
		Build (19, () =>
		{
			Level019Jar jar = Add<Level019Jar> ("Jar", 0, -3, box, sprite);
			jar.star = star;
			Level019Numbers[] numbers = new Level019Numbers[2];
			for (int i = 0; i < 2; i++)
			{
				numbers[i] = Clear (Add<Level019Numbers> ("Number" + i, 4 * i - 2, 0, sprite));
				Clear (Sprite ("Digit" + i)).transform.SetParent (numbers[i].transform);
				numbers[i].jar = jar;
				numbers[i].pouringJar = Spot ("Pouring" + i, 0, 0);
				numbers[i].pouringJar.gameObject.SetActive (false);
				numbers[i].star = star;
			}
			numbers[0].another = numbers[1];
			numbers[1].another = numbers[0];
			// The jar's Entity lists both number objects, so it can be dragged to either number.
			jar.gameObject.AddComponent<Entity> ().objects.AddRange (new Transform[] { numbers[0].transform, numbers[1].transform });
		});
		DragTo ("Jar", "Number1", 1.2f);
		DragTo ("Jar", "Number0", 1.2f);
		GameObject jarObject = Find ("Jar");
		// After the jar is poured on Number1 and then Number0, Digit0 must be fully opaque. The
		// jar must be back at (0, -3, 0) with both its Entity and collider disabled. This test
		// does not call Done.
		Assert.Equal (1, Alpha ("Digit0"));
		Assert.Equal (new Vector3 (0, -3, 0), jarObject.transform.position);
		Assert.False (jarObject.GetComponent<Entity> ().enabled || jarObject.GetComponent<Collider2D> ().enabled);
	}

	[Fact]
	public void Level020 ()
	{
		Build (20, () =>
		{
			Level020Door door = Add<Level020Door> ("Door", 0, 3, sprite);
			door.GetComponent<SpriteRenderer> ().color = Color.gray;
			door.opened = Spot ("Opened", 0, 3).gameObject;
			door.opened.SetActive (false);
			door.controller = controller;
			door.starLock = door.starKey = star;
			door.keyEntity = Item ("Key", 3, -3, true);
			door.bricks = new Level020Brick[3];
			for (int i = 0; i < 3; i++)
			{
				Level020Brick brick = door.bricks[i] = Add<Level020Brick> ("Brick" + i, i - 1, 0, box, sprite);
				// Each brick links to the one before it, and Brick0's prev is null; door.last is
				// Brick2.
				brick.prev = i > 0 ? door.bricks[i - 1] : null;
				brick.light = Sprite ("Light" + i).gameObject;
				brick.light.SetActive (false);
				brick.star = star;
			}
			door.last = door.bricks[2];
		});
		// Tapping Brick0 and then skipping to Brick2 must leave Light0 off, and the full sequence
		// 0, 1, 2 follows.
		Tap ("Brick0", "Brick2");
		Assert.False (Find ("Light0").activeSelf);
		Tap ("Brick0", "Brick1", "Brick2");
		// The first key drag, with 0.8 as its last argument, leaves the level incomplete. The
		// repeated drag with 0.1 finishes it.
		DragTo ("Key", "Door", 0.8f);
		Assert.False (IsComplete ());
		DragTo ("Key", "Door", 0.1f);
		Done (20);
	}
}
