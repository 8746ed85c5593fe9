/*
 * xUnit facts for levels 61 to 82, each building a level with Build and a setup lambda, then
 * driving it with taps, swipes, drags, shakes, tilt and typed text before checking state. Node,
 * Picture and MakeItem are the setup shortcuts: Node adds a component with the shared sprite and
 * box collider, Picture is Node for a bare SpriteRenderer, and MakeItem adds an Entity whose
 * objects list holds the drop targets. Objects made with on set to false start with a disabled
 * collider. Most tests end with Done, but Level064 and Level072 stop after assertions, and
 * Level082 checks IsComplete and the menu instead.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Levels61Tests : GameTest
{
	// A level child with a sprite, a collider (off unless on) and T.
	private T Node<T> (string name, float x = 0f, float y = 0f, bool on = true) where T : Component
	{
		T made = Add<T> (name, x, y, sprite, box);
		// Add is always given box here, so a collider is there to toggle; passing on as false
		// leaves it disabled.
		made.GetComponent<Collider2D> ().enabled = on;
		return made;
	}

	/// <summary>
	/// Used for pictures, spots and drop targets alike; being a Node, each one also gets a box
	/// collider.
	/// </summary>
	private SpriteRenderer Picture (string name, float x = 0f, float y = 0f, bool on = true)
	{
		return Node<SpriteRenderer> (name, x, y, on);
	}

	// Makes the item's object an entity dragged onto the targets.
	private static Entity MakeItem (Component item, params Component[] targets)
	{
		Entity entity = item.gameObject.AddComponent<Entity> ();
		// With no targets, nothing is added; Level069, Level079 and Level082 call it that way.
		foreach (Component target in targets)
		{
			entity.objects.Add (target.transform);
		}
		return entity;
	}

	[Fact]
	public void Level061 ()
	{
		Build (61, () =>
		{
			// One light picture is shared as each book's active and the paper's fallen renderer.
			SpriteRenderer light = Picture ("Light");
			Level061BookController books = Node<Level061BookController> ("Books");
			books.controller = controller;
			books.books = new Level061Book[2];
			for (int i = 0; i < 2; i++)
			{
				Level061Book book = books.books[i] = Node<Level061Book> ("Book" + i, i);
				book.controller = books;
				book.active = light;
				book.star = star;
				// Book0 has value 0 and correct value 1, and Book1 the reverse.
				book.value = (Level061BookSign)i;
				book.correctValue = (Level061BookSign)(1 - i);
			}
			Level061Paper paper = Node<Level061Paper> ("Paper", 0f, 2f);
			paper.star = star;
			paper.fallen = light;
		});
		// The paper is swiped down, then asserted off before the books are tapped.
		Swipe ("Paper", 0f, -1f);
		Assert.False (IsOn ("Paper"));
		Tap ("Book0", "Book1");
		Run (0.6f);
		Done (61);
		// Checked after Done: Book0, created at x 0, is expected at x 1, where Book1 started.
		Assert.Equal (1f, Find ("Book0").transform.position.x, 3);
	}

	[Fact]
	public void Level062 ()
	{
		Build (62, () =>
		{
			Level062GameBoard board = Node<Level062GameBoard> ("Board");
			board.star = star;
			// The board's gameBoard, shelf and shadow fields all share the Shelf picture.
			board.gameBoard = board.shelf = board.shadow = Picture ("Shelf");
			board.gems = new SpriteRenderer[10];
			for (int i = 0; i < 10; i++)
			{
				// Ten gems at x -5 to 4 (y 2) start with colliders off, and each targets its own
				// slot at y -2.
				board.gems[i] = Picture ("Gem" + i, i - 5f, 2f, false);
				MakeItem (board.gems[i], Picture ("Slot" + i, i - 5f, -2f));
			}
			// The key starts off at (0, -4) and targets the lock at (3, -4).
			Level062Key key = board.key = Node<Level062Key> ("Key", 0f, -4f, false);
			key.controller = controller;
			key.starDoor = key.starKey = star;
			key.@lock = Picture ("Lock", 3f, -4f).transform;
			MakeItem (key, key.@lock);
		});
		Tap ("Board");
		Run (0.6f);
		for (int i = 0; i < 10; i++)
		{
			// Each gem goes to its slot with 0 as the last argument, in order Gem0 to Gem9.
			DragTo ("Gem" + i, "Slot" + i, 0);
		}
		Run (1.2f);
		DragTo ("Key", "Lock", 1f);
		Done (62);
	}

	[Fact]
	public void Level063 ()
	{
		Build (63, () =>
		{
			Level063CircleController circles = Node<Level063CircleController> ("Circles");
			circles.controller = controller;
			circles.hint = circles.stain = Picture ("Hint");
			circles.circles = new Level063Circle[2];
			for (int i = 0; i < 2; i++)
			{
				Level063Circle circle = circles.circles[i] = Node<Level063Circle> ("Circle" + i, i);
				circle.star = star;
				circle.sprites = new Sprite[2];
				// Circle values are {0, 1} and {0, 2}, and the sprites array holds two null
				// entries.
				circle.values = new byte[] { 0, (byte)(1 << i) };
			}
			Level063PaintStain stain = Node<Level063PaintStain> ("Stain");
			stain.star = star;
			stain.paintStain = stain.GetComponent<SpriteRenderer> ();
		});
		// Drags the stain by (0.2, 0) with 40 as the last argument, and the stain is then asserted
		// off.
		EngineHost.Drag (Find ("Stain"), new Vector3 (0.2f, 0f), 40);
		Assert.False (IsOn ("Stain"));
		Tap ("Circle0", "Circle1");
		Done (63);
	}

	[Fact]
	public void Level064 ()
	{
		Build (64, () =>
		{
			Level064Shake shake = Node<Level064Shake> ("Shake");
			shake.coin = NewCoin (0, 0);
			shake.books = new[] { Picture ("Book").transform };
			Level064Lever lever = shake.lever = Node<Level064Lever> ("Lever", 0f, 0f, false);
			SpriteRenderer segment = Clear (Picture ("Segment"));
			// The lever's two segments are the same renderer, and values holds the single string
			// "1".
			lever.segments = new[] { segment, segment };
			lever.values = new[] { "1" };
		});
		// No Done: after the shake and the lever tap, the test only checks the segment's alpha and
		// that the book reached y -1.5.
		Shake ();
		Run (0.8f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		Tap ("Lever");
		Run (1.4f);
		Assert.Equal (1f, Alpha ("Segment"));
		Assert.Equal (-1.5f, Find ("Book").transform.position.y, 3);
	}

	[Fact]
	public void Level065 ()
	{
		Build (65, () =>
		{
			SpriteRenderer fallen = Picture ("Fallen");
			// The objects form a chain in which each one holds the next one's collider: mouse,
			// left column, left curtain, right column, right curtain, then the key, whose target
			// is the door.
			Level065Mouse mouse = Node<Level065Mouse> ("Mouse", 0f, 0f, false);
			Level065LeftColumn leftColumn = Node<Level065LeftColumn> ("LeftColumn", 0f, 0f, false);
			Level065LeftCurtain leftCurtain = Node<Level065LeftCurtain> ("LeftCurtain", 0f, 0f, false);
			Level065RightColumn rightColumn = Node<Level065RightColumn> ("RightColumn", 0f, 0f, false);
			Level065RightCurtain rightCurtain = Node<Level065RightCurtain> ("RightCurtain", 0f, 0f, false);
			Level065Door door = Node<Level065Door> ("Door", 3f, 0f);
			SpriteRenderer key = Picture ("Key", 0f, 0f, false);
			mouse.star = mouse.leftColumnStar = star;
			mouse.leftColumn = leftColumn.GetComponent<Collider2D> ();
			leftColumn.star = leftColumn.leftCurtainStar = star;
			leftColumn.leftCurtain = leftCurtain.GetComponent<Collider2D> ();
			leftColumn.full = leftColumn.transform;
			leftColumn.fallen = fallen.transform;
			leftColumn.mouse = mouse.transform;
			leftCurtain.star = leftCurtain.rightColumnStar = star;
			leftCurtain.rightColumn = rightColumn.GetComponent<Collider2D> ();
			leftCurtain.mouse = mouse.transform;
			leftCurtain.curtain = leftCurtain.GetComponent<SpriteRenderer> ();
			leftCurtain.fallen = fallen;
			rightColumn.star = rightColumn.rightCurtainStar = star;
			rightColumn.rightCurtain = rightCurtain.GetComponent<Collider2D> ();
			rightColumn.full = rightColumn.transform;
			rightColumn.fallen = fallen.transform;
			rightColumn.mouse = mouse.transform;
			rightCurtain.star = rightCurtain.keyStar = rightCurtain.doorStar = star;
			rightCurtain.key = key.GetComponent<Collider2D> ();
			rightCurtain.curtain = rightCurtain.GetComponent<SpriteRenderer> ();
			rightCurtain.fallen = rightCurtain.droppedkey = fallen;
			rightCurtain.mouse = mouse.transform;
			door.controller = controller;
			door.star = star;
			door.key = MakeItem (key, door);
		});
		// Two dialogs are closed before the chain taps.
		CloseDialog ();
		CloseDialog ();
		// Taps each link in chain order with 1.5 between, then drops the key on the door.
		foreach (string name in new[] { "Mouse", "LeftColumn", "LeftCurtain", "RightColumn", "RightCurtain" })
		{
			Tap (name);
			Run (1.5f);
		}
		DragTo ("Key", "Door", 0);
		Done (65);
	}

	[Fact]
	public void Level066 ()
	{
		Build (66, () =>
		{
			// The key starts off at (0, 2) and targets the door at (3, 2).
			Level066Key key = Node<Level066Key> ("Key", 0f, 2f, false);
			key.controller = controller;
			key.keyStar = key.doorStar = star;
			key.door = Picture ("Door", 3f, 2f).transform;
			key.text = Add<Text> ("Text", 0f, 0f);
			MakeItem (key, key.door);
			for (int i = 0; i < 4; i++)
			{
				// Columns sit at x -3, -1, 1, 3; only Column0 gets a coin, parented to the column.
				Level066Column column = Node<Level066Column> ("Column" + i, i * 2 - 3f, -1f);
				column.star = star;
				column.key = key;
				column.figure = Picture ("Figure" + i).transform;
				column.keyPart = Picture ("Part" + i).transform;
				if (i == 0)
				{
					column.coin = NewCoin (0, 0);
					column.coin.transform.SetParent (column.transform);
				}
			}
		});
		// All four columns are tapped, then after 1.8 the coin is expected fully opaque.
		for (int i = 0; i < 4; i++)
		{
			Tap ("Column" + i);
		}
		Run (1.8f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		DragTo ("Key", "Door", 0);
		Done (66);
	}

	[Fact]
	public void Level067 ()
	{
		Build (67, () =>
		{
			GameObject game = Spot ("GameScroll", 0f, 0f).gameObject;
			Level067Scroll scroll = Node<Level067Scroll> ("Scroll");
			// The scroll is a child of GameScroll, which is deactivated at the end of setup.
			scroll.transform.SetParent (game.transform);
			scroll.gameScroll = game;
			scroll.scrolls = new[] { scroll };
			scroll.stars = new Level067Star[3];
			scroll.rays = new Level067Ray[2];
			for (int i = 0; i < 3; i++)
			{
				scroll.stars[i] = Node<Level067Star> ("Star" + i, i);
			}
			for (int i = 0; i < 2; i++)
			{
				Level067Ray ray = scroll.rays[i] = Node<Level067Ray> ("Ray" + i);
				// Ray i joins Star i and Star i + 1, so the two rays link stars 0-1 and 1-2.
				ray.start = scroll.stars[i];
				ray.finish = scroll.stars[i + 1];
			}
			game.SetActive (false);
			Level067Poster poster = Node<Level067Poster> ("Poster", 0f, 3f);
			poster.controller = controller;
			poster.star = star;
			poster.lightened = Picture ("Light");
			poster.scroll = scroll;
			poster.scrolls = new[] { scroll };
			Node<Level067Shelf> ("Shelf").coin = NewCoin (0, 0);
		});
		Tap ("Shelf");
		Run (0.4f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		Tap ("Poster");
		// Poster is tapped before the Scroll drag of 2 units in x with 10 as the last argument;
		// after Done, GameScroll is expected inactive.
		EngineHost.Drag (Find ("Scroll"), new Vector3 (2f, 0f), 10);
		Run (1.1f);
		Done (67);
		Assert.False (Find ("GameScroll").activeSelf);
	}

	[Fact]
	public void Level068 ()
	{
		Build (68, () =>
		{
			Level068ElementsController elements = Node<Level068ElementsController> ("Elements");
			elements.controller = controller;
			// The shuffling string is "0".
			elements.shuffling = "0";
			Level068Element tile = Node<Level068Element> ("Tile", 1f);
			tile.value = 1;
			tile.controller = elements;
			// The tile at x 1 has value 1, and its last is an Empty element at x 2 with value 2.
			tile.last = Node<Level068Element> ("Empty", 2f);
			tile.last.value = 2;
			elements.elements = new[] { tile };
		});
		// With no input, after 2.2 Tile is expected at x 2, the Empty's position; one tap then
		// finishes the level.
		Run (2.2f);
		Assert.Equal (2f, Find ("Tile").transform.position.x, 3);
		Tap ("Tile");
		Run (0.8f);
		Done (68);
	}

	[Fact]
	public void Level069 ()
	{
		Build (69, () =>
		{
			Level069LeverController levers = Node<Level069LeverController> ("Levers");
			// The correct sequence is Left, then Right.
			levers.correctSequence = new[] { Level069LeverPosition.Left, Level069LeverPosition.Right };
			levers.lattice = Picture ("Lattice");
			levers.fire = Picture ("Fire", 0f, 3f);
			// Both fire particle fields and steam share one ParticleSystem on the fire picture.
			levers.fireParticlesL = levers.fireParticlesR = levers.steam = levers.fire.gameObject.AddComponent<ParticleSystem> ();
			levers.fireStar = levers.bookStar = star;
			Level069Book book = Node<Level069Book> ("Book");
			book.star = star;
			book.coin = NewCoin (0, 0);
			book.helpBook = Node<Level069HelpBook> ("Help", 0f, 0f, false);
			book.helpBook.book = book;
			levers.book = book.GetComponent<Collider2D> ();
			// The jar is an entity with no targets.
			levers.jar = MakeItem (Picture ("Jar", -3f, 0f, false));
			Level069Key key = levers.key = Node<Level069Key> ("Key", 3f, 0f, false);
			key.controller = controller;
			key.starDoor = key.starKey = star;
			key.door = Picture ("Door", 3f, 3f).transform;
			MakeItem (key, key.door);
			Level069Chair chair = Node<Level069Chair> ("Chair", 0f, -3f);
			chair.dragTo = 1f;
			chair.limit = 0.3f;
			chair.jar = levers.jar.GetComponent<Collider2D> ();
			chair.star = chair.jarStar = star;
			// Names each lever with its position's ToString, so the later taps on Left and Right
			// reach these levers.
			Level069Lever Lever (Level069LeverPosition position)
			{
				Level069Lever lever = Node<Level069Lever> (position.ToString ());
				lever.star = star;
				lever.controller = levers;
				lever.position = position;
				return lever;
			}
			levers.left = Lever (Level069LeverPosition.Left);
			levers.right = Lever (Level069LeverPosition.Right);
		});
		// The coin is checked right after Build, before any input.
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		Tap ("Book");
		Run (0.4f);
		Tap ("Help");
		Run (0.7f);
		Assert.True (IsOn ("Book"));
		Swipe ("Chair", 1.2f, 0f);
		Run (0.6f);
		// Right and Left are tapped with 0.7 after each, then Right and Left again only 0.1 apart,
		// before the jar goes to Fire.
		foreach (string name in new[] { "Right", "Left" })
		{
			Tap (name);
			Run (0.7f);
		}
		Tap ("Right");
		Run (0.1f);
		Tap ("Left");
		Run (0.7f);
		DragTo ("Jar", "Fire", 0.4f);
		DragTo ("Key", "Door", 0.4f);
		Done (69);
	}

	[Fact]
	public void Level070 ()
	{
		Build (70, () =>
		{
			Level070CellsController board = Node<Level070CellsController> ("Board");
			board.star = star;
			board.board = board.horse = board.door = Picture ("Horse");
			Level070Key key = board.key = Node<Level070Key> ("Key", 0f, -3f, false);
			key.controller = controller;
			key.starDoor = key.starKey = star;
			key.door = Picture ("Door", 3f, -3f).transform;
			MakeItem (key, key.door);
			// Pairs (1, 1), (3, 2), (4, 0) serve both as each cell's position and as its x and y
			// fields.
			byte[] cells = { 1, 1, 3, 2, 4, 0 };
			for (int i = 0; i < 3; i++)
			{
				Level070Cell cell = Node<Level070Cell> ("Cell" + i, cells[i * 2], cells[i * 2 + 1], false);
				cell.x = cells[i * 2];
				cell.y = cells[i * 2 + 1];
				cell.controller = board;
			}
		});
		Tap ("Board");
		for (int i = 0; i < 3; i++)
		{
			Tap ("Cell" + i);
			Run (0.7f);
		}
		Run (1.2f);
		DragTo ("Key", "Door", 0.4f);
		Done (70);
	}

	[Fact]
	public void Level071 ()
	{
		Build (71, () =>
		{
			Level071Bottle bottle = Node<Level071Bottle> ("Bottle");
			bottle.controller = controller;
			bottle.shadow = bottle.curtain = Picture ("Curtain");
			bottle.table = Picture ("Table").gameObject;
			bottle.beng = Picture ("Ball").transform;
			// The five plate types are added by runtime type and cast to their common
			// Level071Plate type.
			Type[] types = { typeof (Level071FirstPlate), typeof (Level071SecondPlate), typeof (Level071ThirdPlate), typeof (Level071FourthPlate), typeof (Level071FifthPlate) };
			bottle.plates = new Level071Plate[5];
			for (int i = 0; i < 5; i++)
			{
				Level071Plate plate = bottle.plates[i] = (Level071Plate)Picture ("Plate" + i, i, 2f, false).gameObject.AddComponent (types[i]);
				// Each plate gets its own HiddenStar and a 15 degree z rotation.
				plate.star = HiddenStar ();
				plate.transform.rotation = Quaternion.Euler (0f, 0f, 15f);
			}
		});
		// After 1.8, each plate is swiped left, then three shakes 0.6 apart and a final 5.5 come
		// before Done.
		Run (1.8f);
		for (int i = 0; i < 5; i++)
		{
			Swipe ("Plate" + i, -1f, 0f);
		}
		Run (0.4f);
		for (int i = 0; i < 3; i++)
		{
			Shake ();
			Run (0.6f);
		}
		Run (5.5f);
		Done (71);
	}

	[Fact]
	public void Level072 ()
	{
		Build (72, () =>
		{
			Level072Chair chair = Node<Level072Chair> ("Chair");
			chair.dragTo = 1f;
			chair.limit = 0.3f;
			chair.star = star;
		});
		// No Done: Star is expected active before the swipe and inactive after it, and the chair
		// is expected at its dragTo x of 1.
		Assert.True (Find ("Star").activeSelf);
		Swipe ("Chair", 1.2f, 0f);
		Run (0.6f);
		Assert.False (Find ("Star").activeSelf);
		Assert.Equal (1f, Find ("Chair").transform.position.x, 3);
	}

	[Fact]
	public void Level073 ()
	{
		Build (73, () =>
		{
			Level073StairsController stairs = Node<Level073StairsController> ("Stairs");
			stairs.controller = controller;
			// total is 2, and the figures are 0, 1, 0 from i % 2.
			stairs.total = 2;
			for (int i = 0; i < 3; i++)
			{
				Level073Stair stair = Node<Level073Stair> ("Stair" + i, i);
				stair.star = star;
				stair.controller = stairs;
				stair.figure = (Level073Figure)(i % 2);
			}
		});
		// Taps Stair0, Stair1, Stair0, Stair2 with 0.8 after each.
		foreach (string name in new[] { "Stair0", "Stair1", "Stair0", "Stair2" })
		{
			Tap (name);
			Run (0.8f);
		}
		Done (73);
	}

	[Fact]
	public void Level074 ()
	{
		Build (74, () =>
		{
			Level074Mirror mirror = Node<Level074Mirror> ("Mirror");
			mirror.controller = controller;
			mirror.star = star;
			// candles and mirrorCandles are the same array, which the loop fills.
			mirror.candles = mirror.mirrorCandles = new Level074Candle[3];
			for (int i = 0; i < 3; i++)
			{
				Level074Candle candle = mirror.candles[i] = Node<Level074Candle> ("Candle" + i, i);
				// Candle counts are 0, 1, 2 by index, and each candle carries its own light.
				candle.count = (Level074CandleCount)i;
				candle.lights = new[] { candle.gameObject.AddComponent<Level074Light> () };
			}
			// The right sequence is Two, then One.
			mirror.rightSequence = new[] { Level074CandleCount.Two, Level074CandleCount.One };
		});
		Tap ("Mirror");
		Run (2.2f);
		Tap ("Candle2", "Candle1", "Candle0");
		Done (74);
	}

	[Fact]
	public void Level075 ()
	{
		Build (75, () =>
		{
			Level075PuzzleController puzzle = Node<Level075PuzzleController> ("Puzzle");
			puzzle.controller = controller;
			puzzle.cells = new Level075Cell[4];
			for (int i = 0; i < 4; i++)
			{
				// Cells start with colliders off, and only Cell0 has a correct angle of 90.
				Level075Cell cell = puzzle.cells[i] = Node<Level075Cell> ("Cell" + i, i, 0f, false);
				cell.controller = puzzle;
				cell.star = star;
				cell.correctAngle = i == 0 ? 90f : 0f;
				Level075Item item = Node<Level075Item> ("Item" + i, i);
				item.transform.SetParent (cell.transform);
				SpriteRenderer part = item.GetComponent<SpriteRenderer> ();
				// Each item is parented under its cell and lists its own renderer six times, with
				// six false flags.
				item.parts = new[] { part, part, part, part, part, part };
				item.isShowed = new bool[6];
			}
			Level075Button button = Node<Level075Button> ("Button");
			button.controller = puzzle;
			button.star = star;
			button.cells = puzzle.cells;
			puzzle.buttons = new[] { button };
		});
		// Presses Button up to eight times, 0.3 apart, stopping once Cell0 is on, then taps Cell0.
		for (int i = 0; i < 8 && !IsOn ("Cell0"); i++)
		{
			Tap ("Button");
			Run (0.3f);
		}
		Tap ("Cell0");
		Run (0.4f);
		Done (75);
	}

	[Fact]
	public void Level076 ()
	{
		Build (76, () =>
		{
			Level076Lock lockNode = Node<Level076Lock> ("Lock", 0f, 3f);
			lockNode.controller = controller;
			lockNode.starLock = star;
			lockNode.fakeKeys = new Collider2D[2];
			for (int i = 0; i < 2; i++)
			{
				// Fake keys start off at x -2 and 2 (y -1), and both target the lock.
				Level076FakeKey fake = Node<Level076FakeKey> ("Fake" + i, i * 4 - 2f, -1f, false);
				fake.star = star;
				MakeItem (fake, lockNode);
				lockNode.fakeKeys[i] = fake.GetComponent<Collider2D> ();
			}
			Level076Chair chair = Node<Level076Chair> ("Chair", -2f, -2f);
			chair.dragTo = -1f;
			chair.limit = 0.3f;
			// The chair holds Fake0 and the vase holds Fake1.
			chair.key = lockNode.fakeKeys[0];
			Level076Vase vase = Node<Level076Vase> ("Vase", 2f, -2f);
			vase.broken = Picture ("Broken", 2f, -3f);
			vase.key = lockNode.fakeKeys[1];
			Level076Shelf shelf = Node<Level076Shelf> ("Shelf");
			// The shelf component starts disabled; its real key is parented to KeyBowl and becomes
			// lockNode.key with the lock as target.
			shelf.enabled = false;
			shelf.coin = NewCoin (0, 0);
			shelf.star = star;
			shelf.coinBowl = Picture ("CoinBowl").transform;
			shelf.keyBowl = Picture ("KeyBowl").transform;
			shelf.key = Picture ("Key", 0f, 0f, false).GetComponent<Collider2D> ();
			shelf.key.transform.SetParent (shelf.keyBowl);
			lockNode.key = MakeItem (shelf.key, lockNode);
			Level076Corner corner = Node<Level076Corner> ("Corner");
			corner.star = star;
			corner.shelf = shelf;
		});
		Swipe ("Chair", 1.2f, 0f);
		Run (0.6f);
		DragTo ("Fake0", "Lock", 0.6f);
		for (int i = 0; i < 3; i++)
		{
			Tap ("Vase");
		}
		Run (0.8f);
		DragTo ("Fake1", "Lock", 0.6f);
		// After being dropped on the lock, Fake1 is expected at (-1, -1, 0), and neither fake is
		// on afterwards.
		Assert.Equal (new Vector3 (-1f, -1f, 0f), Find ("Fake1").transform.position);
		Assert.False (IsOn ("Fake0") || IsOn ("Fake1"));
		// Tapping the corner and tilting come before the coin check and the real key's drop.
		Tap ("Corner");
		EngineHost.SetAcceleration (new Vector3 (-0.8f, -0.6f, 0f));
		Run (0.8f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		DragTo ("Key", "Lock", 0);
		Done (76);
	}

	[Fact]
	public void Level077 ()
	{
		Build (77, () =>
		{
			Level077Stick stick = Node<Level077Stick> ("Stick", -2f, 0f);
			stick.star = star;
			stick.candle = Picture ("Candle", -1f, 0f).transform;
			stick.smoke = Clear (Picture ("Smoke"));
			stick.symbols = new[] { Picture ("Symbol", 1f, 0f) };
			stick.particles = new[] { stick.gameObject.AddComponent<ParticleSystem> () };
			Level077Keyboard keyboard = Node<Level077Keyboard> ("Keyboard", 0f, -3f);
			keyboard.controller = controller;
			keyboard.starKeyboard = star;
			// The keyboard password is "42", and the keyboard holds the stick.
			keyboard.password = "42";
			keyboard.stick = stick;
		});
		// Drags the stick by (1, 0) with 6 as the last argument; Smoke is then expected opaque,
		// and after Done the stick is expected off.
		EngineHost.Drag (Find ("Stick"), new Vector3 (1f, 0f), 6);
		Run (0.6f);
		Assert.Equal (1f, Alpha ("Smoke"));
		Tap ("Keyboard");
		Type ("42");
		Done (77);
		Assert.False (IsOn ("Stick"));
	}

	[Fact]
	public void Level078 ()
	{
		Build (78, () =>
		{
			Level078BearSkin skin = Node<Level078BearSkin> ("Skin");
			// The skin holds the first key, whose target is the lock.
			skin.star = skin.keyStar = skin.lockStar = star;
			skin.key = Picture ("Key", 0f, -1f, false).GetComponent<Collider2D> ();
			Level078Lock lockNode = Node<Level078Lock> ("Lock", 0f, 3f);
			lockNode.star = star;
			lockNode.opened = Picture ("Opened");
			lockNode.key = MakeItem (skin.key, lockNode);
			Level078Book book = lockNode.book = Node<Level078Book> ("Book", 0f, 0f, false);
			book.star = star;
			book.coin = NewCoin (0, 0);
			Level078Instruction instruction = book.opened = Node<Level078Instruction> ("Instruction", 2f, 0f, false);
			instruction.book = book;
			Level078Crow crow = instruction.crow = Node<Level078Crow> ("Crow");
			// The crow component starts disabled and holds the book's collider and a second key,
			// Key2, targeting the door.
			crow.enabled = false;
			crow.openedWings = crow.closedWings = Picture ("Wings");
			crow.controller = controller;
			crow.book = book.GetComponent<Collider2D> ();
			crow.keyCollider = Picture ("Key2", -2f, -1f, false).GetComponent<Collider2D> ();
			crow.door = Picture ("Door", 3f, 3f).transform;
			crow.key = MakeItem (crow.keyCollider, crow.door);
			crow.keyStar = crow.doorStar = star;
			crow.instruction = instruction.gameObject;
		});
		// The skin is tapped twice, 0.4 apart, before the key is dragged to the lock.
		Tap ("Skin");
		Run (0.4f);
		Tap ("Skin");
		Run (0.4f);
		DragTo ("Key", "Lock", 1.8f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		Tap ("Book");
		Run (0.8f);
		Tap ("Instruction");
		Run (1f);
		Shake ();
		Run (0.4f);
		DragTo ("Key2", "Door", 0);
		Done (78);
		// After Done, the instruction is expected inactive.
		Assert.False (Find ("Instruction").activeSelf);
	}

	[Fact]
	public void Level079 ()
	{
		Build (79, () =>
		{
			// The gem starts off at (-2, 2), under the carpet at the same spot.
			Level079Gem gem = Node<Level079Gem> ("Gem", -2f, 2f, false);
			gem.nippersStar = star;
			Level079Carpet carpet = Node<Level079Carpet> ("Carpet", -2f, 2f);
			carpet.carpetStar = carpet.gemStar = star;
			carpet.gem = gem.GetComponent<Collider2D> ();
			Level079FirePlace fire = Node<Level079FirePlace> ("Fire", 0f, -1f);
			// The gem and candle entities get no targets, while the wood targets the fireplace.
			fire.gemEntity = MakeItem (gem);
			fire.firewood = MakeItem (Picture ("Wood", 2f, 2f), fire);
			fire.candleEntity = MakeItem (Picture ("Candle", 3f, 2f));
			fire.firewoodPatch = fire.darkOverlay = Picture ("Patch");
			fire.firePatch = Picture ("FirePatch", 1f, -1f);
			fire.bonfire = fire.gameObject.AddComponent<ParticleSystem> ();
			fire.starFireplace = fire.starFirewood = fire.starCandle = star;
			Level079Nippers nippers = Node<Level079Nippers> ("Nippers", 0f, -1f, false);
			nippers.star = nippers.gemStar = star;
			nippers.gem = gem;
			gem.nippers = nippers.GetComponent<Collider2D> ();
			Level079Board board = Node<Level079Board> ("Board", 0f, 3f);
			board.gem = gem;
			board.doorStar = star;
			board.shadow = Picture ("Shadow");
			board.controller = controller;
			Level079Door door = board.door = Node<Level079Door> ("Door", 0f, 3f, false);
			door.star = star;
			door.board = board;
			board.shards = new Level079Shard[7];
			for (int i = 0; i < 7; i++)
			{
				// Shards start off at x -3 to 3 (y -3), each targeting its own slot at y -4.5.
				Level079Shard shard = board.shards[i] = Node<Level079Shard> ("Shard" + i, i - 3f, -3f, false);
				shard.star = star;
				shard.board = board;
				MakeItem (shard, Picture ("Slot" + i, i - 3f, -4.5f));
			}
		});
		Tap ("Board");
		Run (0.4f);
		Swipe ("Carpet", 1f, 0f);
		Run (0.4f);
		// After the swipe, the carpet is expected fully transparent.
		Assert.Equal (0, Alpha ("Carpet"));
		DragTo ("Wood", "Fire", 0.4f);
		DragTo ("Candle", "FirePatch", 0.8f);
		DragTo ("Gem", "Fire", 0.4f);
		// Drags the nippers up 2.5 with 20 as the last argument.
		EngineHost.Drag (Find ("Nippers"), new Vector3 (0f, 2.5f), 20);
		Run (0.7f);
		Tap ("Door");
		Run (0.4f);
		for (int i = 0; i < 7; i++)
		{
			DragTo ("Shard" + i, "Slot" + i, 0);
		}
		Run (1.4f);
		Done (79);
	}

	[Fact]
	public void Level080 ()
	{
		Build (80, () =>
		{
			Level080Book book = Node<Level080Book> ("Book");
			book.star = star;
			book.opened = Picture ("Opened", 1f, 0f);
			Level080Shield shield = Node<Level080Shield> ("Shield");
			shield.star = star;
			Level080Number[] numbers = new Level080Number[2];
			for (int i = 0; i < 2; i++)
			{
				Level080Number number = numbers[i] = Node<Level080Number> ("Number" + i, i, 0f, false);
				number.star = star;
				number.active = number.GetComponent<SpriteRenderer> ();
				// Both numbers share one array, and only Number1 is marked correct.
				number.isCorrect = i == 1;
				number.book = book;
				number.shield = shield;
				number.controller = controller;
				number.numbers = numbers;
			}
		});
		Tap ("Book", "Shield");
		Run (0.5f);
		// Number0, the wrong one, is tapped first and is expected still on after 1.3.
		Tap ("Number0");
		Run (1.3f);
		Assert.True (IsOn ("Number0"));
		Tap ("Number1");
		Run (0.6f);
		Done (80);
	}

	[Fact]
	public void Level081 ()
	{
		Build (81, () =>
		{
			Level081Beaty beaty = Node<Level081Beaty> ("Beaty", 0f, -2f);
			beaty.star = star;
			beaty.controller = controller;
			beaty.pink = beaty.red = beaty.yellow = Picture ("Colors");
			beaty.parts = new[] { Picture ("Part") };
			Level081Vessel vessel = beaty.vessel = Node<Level081Vessel> ("Vessel");
			vessel.star = star;
			vessel.beaty = beaty;
			vessel.red = vessel.pink = vessel.yellow = Picture ("Paint");
			// The vessel's entity targets Beaty and then the three dusts.
			Entity entity = MakeItem (vessel, beaty);
			for (int i = 0; i < 3; i++)
			{
				Level081Dust dust = Node<Level081Dust> ("Dust" + i, i * 2 - 2f, 2f, false);
				dust.star = star;
				// Dusts sit at x -2, 0, 2 (y 2) with colors 1, 2, 3.
				dust.color = (Level081Color)(i + 1);
				dust.vessel = vessel;
				entity.objects.Add (dust.transform);
			}
		});
		// Three dialogs are closed first.
		for (int i = 0; i < 3; i++)
		{
			CloseDialog ();
		}
		// For each dust: drag the vessel onto it, tap it, then drag the vessel to Beaty with 1.5
		// as the last argument; a shake follows the loop.
		for (int i = 0; i < 3; i++)
		{
			DragTo ("Vessel", "Dust" + i, 0.4f);
			Tap ("Dust" + i);
			DragTo ("Vessel", "Beaty", 1.5f);
		}
		Shake ();
		Run (0.4f);
		Done (81);
	}

	[Fact]
	public void Level082 ()
	{
		Build (82, () =>
		{
			Level082Knight knight = Node<Level082Knight> ("Knight");
			knight.hand = Picture ("Hand").transform;
			knight.wallPath = Picture ("Wall", -2f, 1f).transform;
			knight.tile = Picture ("Tile", 2f, -2f);
			knight.knightIdle = knight.knight = Picture ("Idle");
			knight.starDagger = knight.tileStar = knight.helmetStar = knight.wallStar = star;
			// The dagger targets the tile, and the handler is an entity with no targets.
			knight.daggerEntity = MakeItem (Picture ("Dagger", 0f, -3f, false), knight.tile);
			Level082Helmet helmet = Node<Level082Helmet> ("Helmet", 0f, 2f, false);
			knight.helmet = helmet.GetComponent<Collider2D> ();
			helmet.star = star;
			Level082Gear gear = helmet.gear = Node<Level082Gear> ("Gear", 0f, 2f, false);
			gear.star = star;
			gear.knight = knight;
			gear.hidden = Picture ("Hidden");
			gear.placed = Picture ("Placed", 2f, 2f);
			Level082Handler handler = Node<Level082Handler> ("Handler", 3f, 0f);
			gear.handler = MakeItem (handler);
			handler.controller = controller;
			handler.star = star;
			handler.door = Picture ("Door").transform;
		});
		Run (2f);
		DragTo ("Dagger", "Tile", 1f);
		Tap ("Helmet");
		DragTo ("Dagger", "Wall", 0.7f);
		// After the dagger reaches Wall, the wall, created at y 1, is expected at y 0.
		Assert.Equal (0f, Find ("Wall").transform.position.y, 3);
		Tap ("Gear");
		Run (1.5f);
		DragTo ("Handler", "Placed", 0.4f);
		// Five near-vertical swipes on the handler, with 1 as the last argument, come 0.25 apart.
		for (int i = 0; i < 5; i++)
		{
			Swipe ("Handler", -0.05f, 1f, 1);
			Run (0.25f);
		}
		// No Done: completion is asserted directly, then after 1.2 the menu page is expected
		// active with 1 as the last opened level id.
		Assert.True (IsComplete ());
		Run (1.2f);
		Assert.True (Get ("MenuPage").activeSelf);
		Assert.Equal (1, PreferencesManager.Instance.GetLastOpenedLevelID ());
	}
}
