/*
 * xUnit facts that each set up one level through Build, passing the level number and a lambda that
 * creates the level's objects with GameTest helpers and wires their fields to one another and to
 * the shared star, coin and controller values. Each test then drives the level with taps, swipes,
 * drags, tilt and Run calls, checking intermediate state with Assert along the way. Order matters:
 * every input acts on the state left by the earlier ones, and the Run durations sit between steps
 * whose results the next assertion or input reads. All but Level058 finish with Done for their
 * level number; Level058 instead asserts that the level is still incomplete.
 */
using System;
using UnityEngine;
using Xunit;

public class Levels41Tests : GameTest
{
	/// <summary>
	/// Handed to Add as an extra argument only for the Level053 stairs and the Level058 broom,
	/// whose Entity component is then fetched with GetComponent&lt;Entity&gt; to fill its objects
	/// list.
	/// </summary>
	private static readonly Type entity = typeof (Entity);

	[Fact]
	public void Level041 ()
	{
		Build (41, () =>
		{
			Level041Table table = Add<Level041Table> ("Table", 0, 0, box);
			// Four Book spots are all placed at (0, 1); the assertion after the swipes reads only
			// Book3's x.
			table.books = new Transform[4];
			for (int i = 0; i < 4; i++)
			{
				table.books[i] = Spot ("Book" + i, 0, 1);
			}
			table.door = Spot ("Door", 4, 0);
			// The door spot is passed to Item for the key, and it is where the test finally drags
			// the key.
			table.keyEntity = Item ("Key", 2, 0, false, table.door);
			// One star object serves as both starKey and starDoor, as the shared star does
			// throughout these setups.
			table.starKey = table.starDoor = star;
			table.coin = NewCoin ();
			table.controller = controller;
		});
		// Five leftward swipes on the table; after Run (0.7) Book3 is expected near x = -1.2, and
		// after a further 0.4 the coin is expected fully opaque.
		for (int i = 0; i < 5; i++)
		{
			Swipe ("Table", -1, 0);
		}
		Run (0.7f);
		Assert.Equal (-1.2f, Find ("Book3").transform.position.x, 2);
		Run (0.4f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		DragTo ("Key", "Door");
		Done (41);
	}

	[Fact]
	public void Level042 ()
	{
		Build (42, () =>
		{
			// Three items sit at x 0, 1, 2 (y 2), each paired with a cell at the same x and y -2;
			// Item1 is the one given as itemWithCoin.
			Level042Controller items = Add<Level042Controller> ("Items", 0, 0);
			items.items = new Level042Item[3];
			for (int i = 0; i < 3; i++)
			{
				Level042Item item = items.items[i] = Add<Level042Item> ("Item" + i, i, 2, box, sprite);
				item.cell = Spot ("Cell" + i, i, -2);
				item.star = star;
				item.controller = items;
			}
			items.itemWithCoin = items.items[1];
			items.coin = NewCoin ();
			items.controller = controller;
		});
		// Tapping Item0 then Item1 is followed by the coin check; Item2 is then expected to have
		// dropped to its cell's y of -2.
		Tap ("Item0", "Item1");
		Run (0.4f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		Tap ("Item2");
		Run (0.6f);
		Assert.Equal (-2, Find ("Item2").transform.position.y, 2);
		Done (42);
	}

	[Fact]
	public void Level043 ()
	{
		Build (43, () =>
		{
			Level043Snake snake = Add<Level043Snake> ("Snake", 0, 0, box);
			// A UIButton is added to the snake with the snake as target and the method name OnTap,
			// and the test later taps Snake.
			UIButton button = snake.gameObject.AddComponent<UIButton> ();
			button.target = snake;
			button.method = "OnTap";
			snake.booksCollider = Add<BoxCollider2D> ("Books", -2, 0);
			snake.door = Spot ("Door", 4, 0);
			snake.keyEntity = Item ("Key", 2, 0, false, snake.door);
			// keyCollider is the key entity's own collider, fetched after Item has created it.
			snake.keyCollider = snake.keyEntity.GetComponent<Collider2D> ();
			snake.starDoor = snake.starKey = star;
			snake.controller = controller;
		});
		// Tilt is set before the tap; the loop then alternates the x component, with odd i giving
		// 0.6 and even i giving -0.6, for ten rounds while y stays -0.8, and asserts before each
		// change that the key is not yet on.
		EngineHost.SetAcceleration (new Vector3 (-0.6f, -0.8f, 0));
		Tap ("Snake");
		Run (1.5f);
		for (int i = 1; i <= 10; i++)
		{
			Assert.False (IsOn ("Key"));
			EngineHost.SetAcceleration (new Vector3 (i % 2 == 0 ? -0.6f : 0.6f, -0.8f, 0));
			Run (2);
		}
		Run (1.6f);
		DragTo ("Key", "Door");
		Done (43);
	}

	[Fact]
	public void Level044 ()
	{
		Build (44, () =>
		{
			Level044PartController parts = Add<Level044PartController> ("Parts", 0, 0);
			parts.cells = new Level044Cell[2];
			for (int i = 0; i < 2; i++)
			{
				// Cells sit at x 0 and 2, each with a Part and a Back renderer at its own
				// position; the angle pairs are {180, 180} for Cell0 and {0, 270} for Cell1.
				Level044Cell cell = parts.cells[i] = Add<Level044Cell> ("Cell" + i, 2 * i, 0, box);
				cell.part = new[] { Add<SpriteRenderer> ("Part" + i, 2 * i, 0), Add<SpriteRenderer> ("Back" + i, 2 * i, 0) };
				cell.angle = i == 0 ? new[] { 180, 180 } : new[] { 0, 270 };
				cell.partController = parts;
			}
			parts.doorBG = Add<SpriteRenderer> ("DoorBG", 0, 3);
			parts.stars = new[] { star };
			parts.controller = controller;
		});
		// Two Cell0 taps 0.1 apart, then 0.25 later the test asserts that Magic is not among the
		// played sounds yet.
		Tap ("Cell0");
		Run (0.1f);
		Tap ("Cell0");
		Run (0.25f);
		Assert.DoesNotContain ("Magic", AudioSource.plays);
		Run (1.2f);
		// After a further 1.2, Part1 is expected fully transparent.
		Assert.Equal (0, Alpha ("Part1"), 2);
		Tap ("Cell0", "Cell0", "Cell1");
		Run (0.4f);
		// DeltaAngle compares Back0's z rotation with 0 so that 360 also counts as 0; DoorBG is
		// then expected deactivated.
		Assert.Equal (0, Mathf.DeltaAngle (0, Find ("Back0").transform.eulerAngles.z), 1);
		Assert.False (Find ("DoorBG").activeSelf);
		Done (44);
	}

	[Fact]
	public void Level045 ()
	{
		Build (45, () =>
		{
			Level045StonesController stones = Add<Level045StonesController> ("Stones", 0, 0);
			// The taps below press stone values 3, 3, 3, 1, 2, and the last three of these spell
			// the valid value "312".
			stones.validValue = "312";
			stones.controller = controller;
			stones.stones = new Level045Stone[3];
			for (int i = 0; i < 3; i++)
			{
				// Stones get values "1", "2", "3" from i + 1 and sit at x 0, 1, 2.
				Level045Stone stone = stones.stones[i] = Off (Clear (Add<Level045Stone> ("Stone" + i, i, 0, box, sprite)));
				stone.value = (i + 1).ToString ();
				stone.controller = stones;
				stone.star = star;
			}
			// The candle's letter, dark overlay and light all start at the origin area, and the
			// letter is cleared so its later alpha is measurable.
			Level045Candle candle = Add<Level045Candle> ("Candle", 0, 2, box);
			candle.torch = Spot ("Torch", 0, 3).gameObject;
			candle.candleLight = Add<SpriteRenderer> ("Light", 0, 3);
			candle.darkOverlay = Clear (Add<SpriteRenderer> ("Dark", 0, 0));
			candle.letters = new[] { Clear (Add<SpriteRenderer> ("Letter", 0, 1)) };
			candle.controller = stones;
		});
		Tap ("Candle");
		Run (1);
		// After tapping the candle and Run (1), the letter is expected at alpha 0.4.
		Assert.Equal (0.4f, Alpha ("Letter"), 2);
		Tap ("Stone2", "Stone2", "Stone2", "Stone0", "Stone1");
		Done (45);
	}

	[Fact]
	public void Level046 ()
	{
		Build (46, () =>
		{
			Level046Door gate = Add<Level046Door> ("Gate", 0, 2.5f);
			// All four gear fields point at the same Gear spot.
			gate.gearLeftTop = gate.gearLeftDown = gate.gearRightTop = gate.gearRightDown = Spot ("Gear", 0, 4);
			gate.coin = NewCoin ();
			Transform[] slots = { Spot ("Slot0", -1, 1), Spot ("Slot1", 1, 1) };
			Level046Knife[] knives = new Level046Knife[2];
			for (int i = 0; i < 2; i++)
			{
				// Knives start at x -1 and 1 (y -3), and both use the two slots at (-1, 1) and (1,
				// 1) as targets.
				knives[i] = Item ("Knife" + i, 2 * i - 1, -3, true, slots).gameObject.AddComponent<Level046Knife> ();
				knives[i].door = gate;
				knives[i].controller = controller;
				knives[i].star = star;
			}
			// Each knife's another field points to the other knife.
			knives[0].another = knives[1];
			knives[1].another = knives[0];
		});
		// The coin is checked after 0.4 with no input at all.
		Run (0.4f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		Level046Door door = Find ("Gate").GetComponent<Level046Door> ();
		// Steps the engine one frame at a time until the door reports isUpside, stopping after 90
		// frames at most, so the knife drags happen in that state.
		for (int i = 0; i < 90 && !door.isUpside; i++)
		{
			EngineHost.Step ();
		}
		DragTo ("Knife0", "Slot0", 2);
		DragTo ("Knife1", "Slot1");
		Done (46);
	}

	[Fact]
	public void Level047 ()
	{
		Build (47, () =>
		{
			Level047ChairController chairs = Add<Level047ChairController> ("Chairs", 0, 0);
			chairs.places = new Level047Place[3];
			for (int i = 0; i < 3; i++)
			{
				// Places sit at x -3, 0 and 3.
				Level047Place place = chairs.places[i] = Add<Level047Place> ("Place" + i, 3 * i - 3, 0, box);
				place.placeController = chairs;
				place.star = star;
			}
			// Chairs are made for i = 2, 1, 0 as children of Place0 at y = 2 - i, so Chair2 is at
			// y 0, Chair1 at y 1 and Chair0 at y 2, each with its type cast from i.
			for (int i = 2; i >= 0; i--)
			{
				Level047Chair chair = Make ("Chair" + i, chairs.places[0].transform, new Vector3 (-3, 2 - i, 0), sprite).AddComponent<Level047Chair> ();
				chair.type = (Level047ChairType)i;
				chair.height = 1;
				chair.star = star;
			}
			chairs.controller = controller;
		});
		// Fourteen taps follow the digit string, after which Place1 is expected to hold three
		// children.
		foreach (char place in "01021201202101")
		{
			Tap ("Place" + place);
		}
		Assert.Equal (3, Find ("Place1").transform.childCount);
		Done (47);
	}

	[Fact]
	public void Level048 ()
	{
		Build (48, () =>
		{
			Level048Stair previous = null;
			for (int i = 0; i < 4; i++)
			{
				// Stairs sit at (i, i), and only Stair0 starts with its collider enabled.
				Level048Stair stair = Add<Level048Stair> ("Stair" + i, i, i, box, sprite);
				stair.GetComponent<Collider2D> ().enabled = i == 0;
				stair.star = star;
				// Builds a prev/next chain through the previous variable, so after the loop it
				// holds Stair3, which alone gets the door and controller.
				stair.prev = previous;
				if (previous != null)
				{
					previous.next = stair;
				}
				previous = stair;
			}
			previous.door = Clear (Add<SpriteRenderer> ("Door", 4, 4));
			previous.controller = controller;
		});
		// Tapping Stair0 then Stair1 must not leave Stair1 on after 1.2; the full Stair0 to Stair3
		// sequence follows.
		Tap ("Stair0", "Stair1");
		Run (1.2f);
		Assert.False (IsOn ("Stair1"));
		Tap ("Stair0", "Stair1", "Stair2", "Stair3");
		Run (0.5f);
		Done (48);
	}

	[Fact]
	public void Level049 ()
	{
		Build (49, () =>
		{
			Level049Gem[] gems = new Level049Gem[4];
			Transform[] slots = new Transform[4];
			for (int i = 0; i < 4; i++)
			{
				// Four vases at x -3, -1, 1, 3 (y 3) double as the gem slots; each vase's vitrage
				// and inGlass share its own SpriteRenderer.
				Level049Vase vase = Add<Level049Vase> ("Slot" + i, 2 * i - 3, 3, sprite);
				vase.vitrage = vase.inGlass = vase.GetComponent<SpriteRenderer> ();
				slots[i] = vase.transform;
			}
			for (int i = 0; i < 4; i++)
			{
				// Gems start at the same x values at y -2, each targeting all four slots, with
				// slot i as its correct one and the shared gems array on each.
				gems[i] = Item ("Gem" + i, 2 * i - 3, -2, false, slots).gameObject.AddComponent<Level049Gem> ();
				gems[i].controller = controller;
				gems[i].gems = gems;
				gems[i].correct = slots[i];
				gems[i].star = star;
			}
			// Candle, pitcher, plant and rock each hold one gem's collider, in order Gem0 to Gem3.
			Level049Candle candle = Add<Level049Candle> ("Candle", -3, -2, box);
			candle.dragTo = -1;
			candle.limit = 0.5f;
			candle.star = candle.gemStar = star;
			candle.gem = gems[0].GetComponent<Collider2D> ();
			Level049Pitcher pitcher = Add<Level049Pitcher> ("Pitcher", -1, -1, box, sprite);
			pitcher.star = pitcher.gemStar = star;
			pitcher.gem = gems[1].GetComponent<Collider2D> ();
			pitcher.broken = Clear (Add<SpriteRenderer> ("Broken", -1, -3));
			pitcher.shadow = Spot ("Shadow", -1, -2).gameObject;
			Level049Plant plant = Add<Level049Plant> ("Plant", 1, -1, box);
			plant.star = plant.gemStar = star;
			plant.gem = gems[2].GetComponent<Collider2D> ();
			plant.shadow = pitcher.shadow;
			Level049RockCover rock = Add<Level049RockCover> ("Rock", 3, -2, box);
			rock.star = rock.gemStar = star;
			rock.gem = gems[3].GetComponent<Collider2D> ();
		});
		// The first candle drag to x -2.5 is asserted not to free Gem0; the second goes to x -1,
		// the candle's dragTo value.
		EngineHost.Drag (Find ("Candle"), new Vector3 (-2.5f, -2, 0));
		Assert.False (IsOn ("Gem0"));
		EngineHost.Drag (Find ("Candle"), new Vector3 (-1, -2, 0));
		Swipe ("Pitcher", -1, 0);
		Swipe ("Plant", 1, 0);
		Tap ("Rock", "Rock", "Rock");
		Run (1.2f);
		DragTo ("Gem0", "Slot1");
		DragTo ("Gem1", "Slot1");
		// After Gem0 and then Gem1 are dropped on Slot1, Gem0 is expected back at its start x of
		// -3; each gem is then dropped on its own slot.
		Assert.Equal (-3, Find ("Gem0").transform.position.x, 2);
		for (int i = 0; i < 4; i++)
		{
			DragTo ("Gem" + i, "Slot" + i);
		}
		Done (49);
	}

	[Fact]
	public void Level050 ()
	{
		Build (50, () =>
		{
			Level050Chest chest = Add<Level050Chest> ("Chest", -3, 0, box, sprite);
			chest.dragTo = -1;
			chest.limit = 0.5f;
			chest.star = chest.swordStar = chest.bottleStar = star;
			// The door starts off and cleared.
			Level050Door door = Off (Clear (Add<Level050Door> ("Door", 0, -2, box, sprite)));
			// The bottle's target is the door and the sword's target is the bottle, so the drags
			// run sword to bottle, then bottle to door.
			Entity bottle = Clear (Item ("Bottle", 3, 2, false, door.transform));
			Level050Bottle fall = bottle.gameObject.AddComponent<Level050Bottle> ();
			fall.sword = Item ("Sword", -3, -2, false, bottle.transform);
			fall.bottle = bottle.GetComponent<SpriteRenderer> ();
			fall.doorStar = door.doorStar = star;
			chest.sword = fall.sword.GetComponent<Collider2D> ();
			door.bottle = bottle;
			Level050Frame frame = door.frame = Clear (Add<Level050Frame> ("Frame", 0, -5, sprite));
			frame.controller = controller;
			frame.cells = new Level050Cell[2];
			for (int i = 0; i < 2; i++)
			{
				Level050Cell cell = frame.cells[i] = Add<Level050Cell> ("Cell" + i, 2 * i, -5);
				// Cell i gets color i while its gem gets 1 - i, so Gem0 (color 1) starts on Cell0
				// (color 0) and Gem1 the reverse; the final drag of Gem0 onto Gem1 is the only gem
				// move.
				cell.color = (Level050GemColor)i;
				Level050Gem gem = Make ("Gem" + i, cell.transform, new Vector3 (2 * i, -5, 0), box, sprite).AddComponent<Level050Gem> ();
				gem.color = (Level050GemColor)(1 - i);
				gem.frame = frame;
				gem.star = star;
				gem.lightened = Clear (Add<SpriteRenderer> ("Light" + i, 2 * i, -5));
				Off (Clear (gem));
			}
		});
		// Dragging the chest to x -1 matches its dragTo value.
		EngineHost.Drag (Find ("Chest"), new Vector3 (-1, 0, 0));
		Run (0.6f);
		DragTo ("Sword", "Bottle", 0.6f);
		DragTo ("Bottle", "Door", 0.6f);
		Tap ("Door");
		Run (1);
		DragTo ("Gem0", "Gem1", 1.4f);
		Done (50);
	}

	[Fact]
	public void Level051 ()
	{
		Build (51, () =>
		{
			Level051ChainController chain = Add<Level051ChainController> ("Chain", 0, 0);
			chain.controller = controller;
			// The chain's sequence is Left, Right, Left.
			chain.sequence = new[] { Level051ChainPosition.Left, Level051ChainPosition.Right, Level051ChainPosition.Left };
			chain.door = Spot ("Door", 0, 3);
			chain.leftBigGear = chain.leftSmallGear = chain.rightBigGear = chain.rightSmallGear = Spot ("Gear", 0, 4);
			Transform[] hooks = { Spot ("HookL", -2, 2), Spot ("HookR", 2, 2) };
			chain.handles = new Level051Handle[2];
			for (int i = 0; i < 2; i++)
			{
				// Handles start at x -2 and 0, both targeting HookL and HookR; only the first
				// passes true to Item.
				Level051Handle handle = chain.handles[i] = Item ("Handle" + i, 2 * i - 2, -2, i == 0, hooks).gameObject.AddComponent<Level051Handle> ();
				handle.star = handle.leftStar = handle.rightStar = star;
				handle.left = hooks[0];
				handle.right = hooks[1];
				handle.controller = chain;
			}
			// Each handle's other field points to the other handle.
			chain.handles[0].other = chain.handles[1];
			chain.handles[1].other = chain.handles[0];
			// The shield holds Handle1's collider and the coin.
			Level051Shield shield = Add<Level051Shield> ("Shield", 0, -2, box, sprite);
			shield.star = shield.handleStar = shield.chainStar = star;
			shield.handle = chain.handles[1].GetComponent<Collider2D> ();
			shield.coin = NewCoin ();
		});
		Tap ("Shield");
		Run (1.1f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		// The handles are swapped onto opposite hooks, then taps alternate Handle0, Handle1,
		// Handle0, Handle1 with 0.4 between.
		DragTo ("Handle0", "HookR");
		DragTo ("Handle1", "HookL");
		foreach (char handle in "0101")
		{
			Tap ("Handle" + handle);
			Run (0.4f);
		}
		Done (51);
	}

	[Fact]
	public void Level052 ()
	{
		Build (52, () =>
		{
			Level052Spears spears = Add<Level052Spears> ("Spears", 0, 3, box);
			spears.controller = controller;
			spears.star = star;
			spears.leftSpear = Spot ("LeftSpear", -1, 3);
			spears.rightSpear = Spot ("RightSpear", 1, 3);
			spears.leftHand = Clear (Add<SpriteRenderer> ("LeftHand", -1, 2)).transform;
			spears.rightHand = Clear (Add<SpriteRenderer> ("RightHand", 1, 2)).transform;
			Entity hammer = Item ("Hammer", 0, -3, false);
			hammer.gameObject.AddComponent<Level052Hamer> ().spears = spears;
			for (int i = 0; i < 2; i++)
			{
				// Cracks sit at x -2 and 1, start cleared, and are added to the hammer's targets;
				// each crack's dust starts inactive.
				Level052Crack crack = Clear (Add<Level052Crack> ("Crack" + i, 3 * i - 2, 0, sprite));
				crack.star = star;
				crack.dust = Spot ("Dust" + i, 0, 0).gameObject;
				crack.dust.SetActive (false);
				crack.hamer = hammer.transform;
				hammer.objects.Add (crack.transform);
			}
			Level052Barrel barrel = Add<Level052Barrel> ("Barrel", 3, -3, box, sprite);
			barrel.star = barrel.hammerStar = star;
			barrel.crackStars = new[] { star };
			barrel.hamer = hammer.GetComponent<Collider2D> ();
		});
		// A downward swipe on the spears and a barrel tap come before either crack is hammered.
		Swipe ("Spears", 0, -1);
		Run (1.2f);
		Tap ("Barrel");
		Run (0.7f);
		DragTo ("Hammer", "Crack0", 2);
		DragTo ("Hammer", "Crack1", 2);
		// After both cracks are hammered, Crack1 is expected fully opaque.
		Assert.Equal (1, Alpha ("Crack1"), 2);
		for (int i = 0; i < 4; i++)
		{
			// Four more downward swipes with x offsets -1.5, -0.5, 0.5 and 1.5.
			Swipe ("Spears", i - 1.5f, -1);
			Run (1.2f);
		}
		Done (52);
	}

	[Fact]
	public void Level053 ()
	{
		Build (53, () =>
		{
			Level053Stair[] stairs = new Level053Stair[3];
			for (int i = 0; i < 3; i++)
			{
				stairs[i] = Add<Level053Stair> ("Stair" + i, 2 * i, 0, entity, box, sprite);
				// Stairs at x 0, 2, 4 start with values 1, 2, 0 from (i + 1) % 3, and their
				// correct values are 0, 1, 2.
				stairs[i].value = (byte)((i + 1) % 3);
				stairs[i].correctValue = (byte)i;
				stairs[i].stairs = stairs;
				stairs[i].controller = controller;
				stairs[i].star = star;
				stairs[i].blue = Clear (Add<SpriteRenderer> ("Blue" + i, 2 * i, 1));
			}
			foreach (Level053Stair stair in stairs)
			{
				// Each stair's Entity targets the transforms of the two other stairs, found with
				// FindAll and mapped with ConvertAll.
				stair.GetComponent<Entity> ().objects.AddRange (Array.ConvertAll (Array.FindAll (stairs, other => other != stair), other => other.transform));
			}
		});
		DragTo ("Stair0", "Stair2");
		// Dragging Stair0 onto Stair2 is expected to leave Stair0 at x 0; Stair1 onto Stair2 is
		// then expected to make Blue0 opaque.
		Assert.Equal (0, Find ("Stair0").transform.position.x, 2);
		DragTo ("Stair1", "Stair2", 0.9f);
		Assert.Equal (1, Alpha ("Blue0"), 2);
		Done (53);
	}

	[Fact]
	public void Level054 ()
	{
		Build (54, () =>
		{
			Level054RoseNumber rose = Add<Level054RoseNumber> ("Rose", 0, 2);
			rose.roses = new[] { Add<SpriteRenderer> ("Petal", -1, 3).transform };
			rose.number = Clear (Add<SpriteRenderer> ("Number", 0, 2));
			Level054KeyBoard keys = Add<Level054KeyBoard> ("Keys", 0, -2, box);
			keys.password = "72";
			keys.controller = controller;
			keys.butterflies = new[] { Add<SpriteRenderer> ("Butterfly", 1, -1).transform };
			keys.closed = Spot ("Closed", 0, -2).gameObject;
			keys.opened = Spot ("Opened", 0, -2).gameObject;
			// Only the closed keyboard object starts active.
			keys.opened.SetActive (false);
		});
		// Tilt comes before any tap; after 0.5 Number should be fully opaque, and the typed digits
		// equal the password "72".
		EngineHost.SetAcceleration (new Vector3 (-0.8f, -0.6f, 0));
		Run (0.5f);
		Assert.Equal (1, Alpha ("Number"), 2);
		Tap ("Keys");
		Type ("72");
		Run (0.4f);
		Assert.True (Find ("Opened").activeSelf);
		Done (54);
	}

	[Fact]
	public void Level055 ()
	{
		Build (55, () =>
		{
			Level055FlowerController flower = Off (Clear (Add<Level055FlowerController> ("Flower", 0, 2, box, sprite)));
			flower.controller = controller;
			flower.herb = Add<SpriteRenderer> ("Herb", 0, 4);
			flower.door = Add<Level055Door> ("Door", 3, 0, box);
			flower.door.star = star;
			flower.door.controller = flower;
			flower.parts = new Level055FlowerPart[2];
			for (int i = 0; i < 2; i++)
			{
				Level055FlowerPart part = flower.parts[i] = Off (Clear (Add<Level055FlowerPart> ("Part" + i, 2 * i - 1, 2, box, sprite)));
				// Parts at x -1 and 1 start with colors 0 and 5 and have valid colors 1 and 0.
				part.currentColor = (Level055FlowerColor)(5 * i);
				part.validColor = (Level055FlowerColor)(1 - i);
				part.controller = flower;
			}
			Level055Chest chest = Add<Level055Chest> ("Chest", -3, 0, sprite);
			chest.chestStar = chest.keyStar = star;
			// The key's target is the chest, and the book and instruction reference each other's
			// renderer and component.
			chest.key = Item ("Key", -3, -3, true, chest.transform);
			Level055Book book = Off (Clear (Add<Level055Book> ("Book", -3, 0, box, sprite)));
			chest.book = book.GetComponent<SpriteRenderer> ();
			Level055Instruction instruction = Off (Clear (Add<Level055Instruction> ("Instruction", -1, -3, box, sprite)));
			instruction.book = book;
			book.instruction = instruction.GetComponent<SpriteRenderer> ();
		});
		DragTo ("Key", "Chest", 0.4f);
		Tap ("Book");
		Run (0.4f);
		Tap ("Instruction");
		Run (0.7f);
		Assert.True (IsOn ("Book"));
		Tap ("Door");
		Run (0.4f);
		Tap ("Part0", "Part1", "Part0", "Flower");
		// After the part and flower taps, Part0 is expected Pink and the door off.
		Assert.Equal (Level055FlowerColor.Pink, Find ("Part0").GetComponent<Level055FlowerPart> ().currentColor);
		Assert.False (IsOn ("Door"));
		Run (1.1f);
		// Four dialogs are closed before Done.
		for (int i = 0; i < 4; i++)
		{
			CloseDialog ();
		}
		Done (55);
	}

	[Fact]
	public void Level056 ()
	{
		Build (56, () =>
		{
			Level056Candle candle = Add<Level056Candle> ("Candle", -3, 0, box);
			candle.fire = Spot ("Fire", -3, 1).gameObject;
			candle.star = star;
			candle.shade = Clear (Add<SpriteRenderer> ("Shade", 0, 0));
			Level056Eye eye = candle.eye = Off (Add<Level056Eye> ("Eye", 0, 3, box));
			eye.magic = Clear (Add<SpriteRenderer> ("Magic", 0, 3));
			eye.star = eye.keyboardStar = star;
			eye.leters = new[] { Clear (Add<SpriteRenderer> ("Letter", 0, 4)) };
			eye.rays = new[] { Add<Level056Ray> ("Ray", 1, 3, sprite) };
			// Ray length is 2, and after tapping Eye its x scale is expected to equal it.
			eye.rays[0].length = 2;
			Level056Keyboard keys = Off (Add<Level056Keyboard> ("Keys", 0, -2, box, sprite));
			eye.keyboard = keys.GetComponent<Collider2D> ();
			keys.password = "56";
			// The keyboard password is "56", and it holds the padlock key's collider.
			keys.star = keys.starKey = keys.starLock = star;
			Level056Lock padlock = Add<Level056Lock> ("Lock", 3, 0, sprite);
			padlock.controller = controller;
			padlock.starLock = star;
			padlock.key = Item ("Key", 3, -3, false, padlock.transform);
			keys.key = padlock.key.GetComponent<Collider2D> ();
		});
		Tap ("Candle");
		Run (1.4f);
		Tap ("Eye");
		Run (1.4f);
		Assert.Equal (2, Find ("Ray").transform.localScale.x, 2);
		Tap ("Keys");
		Type ("56");
		Run (0.7f);
		DragTo ("Key", "Lock", 0.9f);
		Done (56);
	}

	[Fact]
	public void Level057 ()
	{
		Build (57, () =>
		{
			Level057SignManager signs = Add<Level057SignManager> ("Signs", 0, 0, sprite);
			signs.controller = controller;
			signs.stars = new[] { star };
			// The sign sits at (-0.816, 0.816) with finish (1, 1), and its single dot has x 1.
			Level057Sign sign = Add<Level057Sign> ("Sign", -0.816f, 0.816f, sprite);
			sign.finishX = sign.finishY = 1;
			sign.dots = new[] { Clear (Add<Level057Dot> ("Dot", 0, 0, sprite)) };
			sign.dots[0].x = 1;
			signs.signs = new[] { sign };
			signs.books = new Level057Book[3];
			for (int i = 0; i < 3; i++)
			{
				Level057Book book = signs.books[i] = Add<Level057Book> ("Book" + i, 3, i, box);
				book.star = star;
				// Books at (3, i) get directions 3, 2 and 1 from 3 - i; only Book1 gets a
				// Level057Coin.
				book.dirrection = (Level057Dirrection)(3 - i);
				book.sign = sign;
			}
			signs.books[1].gameObject.AddComponent<Level057Coin> ().coin = NewCoin ();
		});
		// Taps Book0, Book1, Book2, Book0 with 0.6 between, asserting before each tap that the
		// level is incomplete.
		foreach (char book in "0120")
		{
			Assert.False (IsComplete ());
			Tap ("Book" + book);
			Run (0.6f);
		}
		Run (0.4f);
		Assert.Equal (1f, Alpha ("Coin"));
		Collect ();
		Run (0.3f);
		Done (57);
	}

	[Fact]
	public void Level058 ()
	{
		// Declared outside the Build lambda, which fills it.
		Level058Gem[] gems = new Level058Gem[3];
		Build (58, () =>
		{
			Level058Case showcase = Add<Level058Case> ("Case", 0, 0);
			Transform slot = Clear (Add<SpriteRenderer> ("Slot", 0, 3)).transform;
			for (int i = 0; i < 3; i++)
			{
				gems[i] = Item ("Gem" + i, 2 * i - 2, 0, false, slot).gameObject.AddComponent<Level058Gem> ();
				gems[i].@case = showcase;
				gems[i].star = star;
			}
			Level058Books books = Add<Level058Books> ("Books", -3, -3, box);
			books.star = star;
			// Apple, bell and shelf each hold one gem, Gem0 to Gem2, and the apple starts off and
			// cleared.
			Level058Apple apple = books.apple = Off (Clear (Add<Level058Apple> ("Apple", -3, -2, box, sprite)));
			apple.gem = gems[0];
			apple.star = star;
			Level058Bell bell = Add<Level058Bell> ("Bell", 0, -3, box);
			bell.star = star;
			bell.gem = gems[1];
			Level058Shelf shelf = Add<Level058Shelf> ("Shelf", 3, -3, box, sprite);
			shelf.star = star;
			shelf.gem = gems[2];
			Level058Broom broom = Add<Level058Broom> ("Broom", 3, 3, entity, box);
			broom.star = star;
			// The broom targets the Dirt spot, and its animator starts disabled.
			broom.GetComponent<Entity> ().objects.Add (Spot ("Dirt", 1, 1));
			broom.animator = Add<Animator> ("Cleaning", 1, 0);
			broom.animator.enabled = false;
		});
		Tap ("Books", "Books", "Books");
		Run (0.6f);
		EngineHost.Drag (Find ("Apple"), new Vector3 (-0.56f, 3, 0));
		Tap ("Bell", "Bell");
		Swipe ("Shelf", 1, 0);
		Run (1);
		DragTo ("Broom", "Dirt", 0.4f);
		// After the broom reaches the dirt, the animator is expected in state "Level058Cleaning".
		Assert.Equal ("Level058Cleaning", Find ("Cleaning").GetComponent<Animator> ().currentState);
		for (int i = 0; i < 3; i++)
		{
			Vector3 start = Find ("Gem" + i).transform.position;
			DragTo ("Gem" + i, "Slot", 0.4f);
			// Each gem dropped on Slot must end exactly at its starting position, and the level
			// must still be incomplete afterwards; no Done follows.
			Assert.True (start == Find ("Gem" + i).transform.position);
		}
		Assert.False (IsComplete ());
	}

	[Fact]
	public void Level060 ()
	{
		Build (60, () =>
		{
			Level060Scroll scroll = Add<Level060Scroll> ("Scroll", 0, 3, box);
			scroll.star = star;
			scroll.ribon = Add<SpriteRenderer> ("Ribbon", 0, 3);
			scroll.opened = Clear (Add<SpriteRenderer> ("Opened", 0, 3));
			Level060CandleController candles = scroll.candles = Add<Level060CandleController> ("Candles", 0, 0);
			candles.colorOverlay = Add<SpriteRenderer> ("Overlay", 0, 0);
			Level060Sign[] signs = new Level060Sign[3];
			Level060Candle[] lights = new Level060Candle[3];
			for (int i = 0; i < 3; i++)
			{
				signs[i] = Clear (Add<Level060Sign> ("Sign" + i, i, 2, sprite));
				signs[i].scroll = scroll;
				// Colors are 1, 2, 4 from 1 << i, and each candle is named by its color's
				// ToString; the test taps Red, Yellow and Blue, and lights 0, 1, 2 become the red,
				// yellow and blue candles.
				Level060Color color = (Level060Color)(1 << i);
				lights[i] = Clear (Add<Level060Candle> (color.ToString (), i, -1, box, sprite));
				lights[i].color = color;
				lights[i].controller = candles;
				lights[i].star = star;
			}
			candles.orangeSign = signs[0];
			candles.purpleSign = signs[1];
			candles.greenSign = signs[2];
			candles.redCandle = lights[0];
			candles.yellowCandle = lights[1];
			candles.blueCandle = lights[2];
			Level060Book book = Add<Level060Book> ("Book", 2.07f, 1.6f, box, sprite);
			book.star = star;
			book.candles = candles;
			book.bigBook = Clear (Add<SpriteRenderer> ("BigBook", 0, -1));
			// The key targets the Door spot, which is read back as objects[0] for key.door.
			book.key = Clear (Item ("Key", -3, -3, false, Spot ("Door", 3, -3))).gameObject.AddComponent<Level060Key> ();
			book.key.controller = controller;
			book.key.door = book.key.GetComponent<Entity> ().objects[0];
			book.key.star = book.key.doorStar = star;
		});
		Tap ("Book");
		Run (1.6f);
		Tap ("Scroll");
		Run (0.6f);
		// The candle taps end with the book, after which Sign1, the purple sign, is expected
		// opaque.
		Tap ("Red", "Yellow", "Red", "Blue", "Yellow", "Red", "Book");
		Run (0.5f);
		Assert.Equal (1, Alpha ("Sign1"), 2);
		DragTo ("Key", "Door");
		Done (60);
	}
}
