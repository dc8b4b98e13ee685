/*
 * Exercises the level scenes through the test host. Each fact builds a small scene, advances
 * simulated time with Frames or single Host.Frame(Step) calls, and asserts on positions, facings,
 * materials, tags, saved PlayerPrefs and played sound tags. The generic helpers Turns, Dies and
 * TurnsOnTile repeat one scenario per creature or tile type. They call Host.Reset before each run,
 * so no objects carry over between runs. Sounds are captured by hooking Host.onPlay after setup,
 * so only tags played from that point on are counted.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Grid directions compared against Facing results: right is +x and up is +y.
	/// </summary>
	static readonly Vector3 up = new Vector3(0, 1, 0), down = new Vector3(0, -1, 0), left = new Vector3(-1, 0, 0), right = new Vector3(1, 0, 0);
	// The world direction a creature walks in, rounded to the grid
	static Vector3 Facing(Transform t)
	{
		// Rotating Vector3.forward gives the walking direction. Rounding each component removes
		// float error from the rotation, and adding 0f turns a rounded -0 into +0. For example,
		// Euler(-90, 180, 0) maps forward to (0, 1, 0), which is up, and Euler(0, 90, 90) maps it
		// to (1, 0, 0), which is right.
		Vector3 f = t.rotation * Vector3.forward;
		return new Vector3(Mathf.Round(f.x) + 0f, Mathf.Round(f.y) + 0f, Mathf.Round(f.z) + 0f);
	}

	static List<GameObject> Creatures()
	{
		// Creatures are matched by tag, unlike Placed below, which matches the object name a
		// placed item gets.
		return Host.scene.Where(go => go.tag == "creature").ToList();
	}

	static List<GameObject> Placed(string prefab)
	{
		return Host.scene.Where(go => go.name == prefab).ToList();
	}

	[Fact]
	public void SpawnerShowsTheArrowsCountsDownAndSpawnsEachCreatureTwoSecondsApart()
	{
		// The count is pinned to 2 because the timings and distances asserted in these tests are
		// taken with that setting; the comic test in NavigationTests shows the count changing
		// movement per step.
		SystemInfo.processorCount = 2;
		Audio();
		Load("A1Lvl1");
		LvlSpawn spawn = Spawner(1, 6, 11);
		List<string> sounds = new List<string>();
		// Only sounds played after this hook is set are recorded, by tag.
		Host.onPlay = s => sounds.Add(s.tag);
		// Frames calls add up, so the checks below run at 1 s, 3 s, 4.5 s and 5.5 s of simulated
		// time, showing each arrow in turn before the countdown.
		Frames(1);
		Assert.True(spawn.up.renderer.enabled);
		Assert.Equal("rcArrowUp", spawn.up.renderer.material.name);
		Frames(2);
		Assert.False(spawn.up.renderer.enabled);
		Assert.True(spawn.right.renderer.enabled);
		Assert.Equal("lcArrowRight", spawn.right.renderer.material.name);
		Frames(1.5f);
		Assert.Equal("bcArrowDown", spawn.down.renderer.material.name);
		Frames(1);
		Assert.True(spawn.countdown.enabled);
		Assert.Equal("five", spawn.countdown.texture.name);
		// By 9.5 s the countdown has stepped from five to one with one TimerS per number, and no
		// creature exists yet.
		Frames(4);
		Assert.Equal("one", spawn.countdown.texture.name);
		Assert.Equal(5, sounds.Count(s => s == "TimerS"));
		Assert.Empty(Creatures());

		// At 10 s the countdown ends with StartS and the first creature appears; the next two
		// follow at 12 s and 14 s.
		Frames(0.5f);
		Assert.Contains("StartS", sounds);
		Assert.False(spawn.countdown.enabled);
		Assert.Equal(new[] { "right" }, Creatures().Select(c => c.name));
		Frames(2);
		Frames(2);
		List<GameObject> creatures = Creatures();
		Assert.Equal(new[] { "right", "left", "back" }, creatures.Select(c => c.name));
		// Each creature leaves facing its own direction. The third, spawned at 14 s, is checked
		// straight away and so still stands within 0.5 of the spawner.
		Assert.Equal(new[] { up, left, down }, creatures.Select(c => Facing(c.transform)));
		Assert.InRange(Vector3.Distance(creatures[2].transform.position, spawn.transform.position), 0, 0.5f);
	}

	[Fact]
	public void LevelTenSpawnsOnItsThreeLanesInsteadOfTheSpawner()
	{
		Audio();
		Load("A1Lvl10");
		LvlSpawn spawn = Spawner(1, 6, 11);
		// The three lane markers stand at x = -5 with y = 3, 0 and -3, which is where the
		// creatures are expected to appear.
		LvlSpawnA1L10 lanes = Art(new GameObject("lanes").AddComponent<LvlSpawnA1L10>());
		lanes.creatureOrder = new[] { 1, 2, 3 };
		lanes.distance = 2;
		lanes.top = Hidden("top", new Vector3(-5, 3, 0));
		lanes.middle = Hidden("middle", new Vector3(-5, 0, 0));
		lanes.down = Hidden("down", new Vector3(-5, -3, 0));
		lanes.rightCreature = spawn.rightCreature;
		lanes.leftCreature = spawn.leftCreature;
		lanes.countdown = new GameObject("countdown").AddComponent<GUITexture>();
		lanes.lvlSpawn = spawn.gameObject;
		Frames(1);
		// After 1 s the top lane marker shows while the spawner's own up arrow stays hidden.
		Assert.True(lanes.top.renderer.enabled);
		Assert.False(spawn.up.renderer.enabled);
		// At 10.5 s the spawner's countdownNotFinished flag must be false. By 14.5 s each lane
		// holds one creature, listed top to bottom, all facing left, and order {1, 2, 3} yields
		// right, left, right.
		Frames(9.5f);
		Assert.False(spawn.countdownNotFinished);
		Frames(4);
		List<GameObject> creatures = Creatures();
		Assert.Equal(new[] { "right", "left", "right" }, creatures.Select(c => c.name));
		Assert.Equal(new[] { 3f, 0f, -3f }, creatures.Select(c => c.transform.position.y));
		Assert.All(creatures, c => Assert.Equal(left, Facing(c.transform)));
	}

	[Fact]
	public void CreaturesWalkForwardOnlyWhileTimeRuns()
	{
		SystemInfo.processorCount = 2;
		// Euler(0, 90, 90) faces +x. One second of walking covers 1.2 units, and with timeScale 0
		// a further second adds nothing.
		RotateLeftCreature creature = Creature<RotateLeftCreature>(Vector3.zero, Quaternion.Euler(0, 90, 90));
		Frames(1);
		Assert.Equal(1.2f, creature.transform.position.x, 3);
		Time.timeScale = 0;
		Frames(1);
		Assert.Equal(1.2f, creature.transform.position.x, 3);
	}

	/// <summary>
	/// Starts a creature of type T at the origin facing up, with a wall box at y = 3, and checks
	/// its facing after 2.5 s. A creature that turned sideways must sit snapped at y = 2, one unit
	/// below the wall. One that reversed is only checked to lie between 1 and 1.9 as it walks back
	/// down.
	/// </summary>
	static void Turns<T>(Vector3 expected) where T : MonoBehaviour
	{
		// Reset comes first because the caller runs this three times within one fact.
		Host.Reset();
		SystemInfo.processorCount = 2;
		T creature = Creature<T>(Vector3.zero, Quaternion.Euler(-90, 180, 0));
		Box("wall", new Vector3(0, 3, 0));
		Frames(2.5f);
		Assert.Equal(expected, Facing(creature.transform));
		if (expected.y == 0)
			Assert.Equal(2, creature.transform.position.y, 3);
		else
			Assert.InRange(creature.transform.position.y, 1, 1.9f);
	}

	[Fact]
	public void CreaturesTurnOnHittingAWallAndSnapToTheGrid()
	{
		Turns<RotateLeftCreature>(right);
		Turns<RotateRightCreature>(left);
		Turns<ReverseCreature>(down);
	}

	/// <summary>
	/// For water and then lava, tags a creature with the hazard and checks its death sequence.
	/// After 0.5 s its collider is off, its above object is destroyed and material kind1 shows.
	/// Then kind2 and kind3 follow a second apart while it stays at the origin, and it is destroyed
	/// between 4 s and 5.1 s. A creature tagged fall shrinks instead and is gone by 1.2 s.
	/// </summary>
	static void Dies<T>() where T : MonoBehaviour
	{
		foreach (string hazard in new[] { "water", "lava" })
		{
			Host.Reset();
			T creature = Creature<T>(Vector3.zero, Quaternion.Euler(0, 90, 90));
			GameObject above = new GameObject("above");
			// The field is set through reflection, so T must declare a public field named exactly
			// above; otherwise GetField returns null and the call throws.
			typeof(T).GetField("above").SetValue(creature, above);
			string kind = hazard == "water" ? "drown" : "burn";
			creature.tag = hazard;
			Frames(0.5f);
			Assert.False(creature.collider.enabled);
			// Unity overloads == so that a destroyed object compares equal to null, which a plain
			// reference check would not see.
			Assert.True(above == null);
			Assert.Equal(kind + "1", creature.renderer.material.name);
			Frames(1);
			Assert.Equal(kind + "2", creature.renderer.material.name);
			Frames(1);
			Assert.Equal(kind + "3", creature.renderer.material.name);
			Assert.Equal(0, Vector3.Distance(creature.transform.position, Vector3.zero), 3);
			Frames(1.5f);
			Assert.False(creature == null);
			Frames(1.1f);
			Assert.True(creature == null);
		}
		Host.Reset();
		T faller = Creature<T>(Vector3.zero, Quaternion.identity);
		faller.tag = "fall";
		Frames(0.5f);
		// After 0.5 s the expected x scale is 1 - 15 * 0.03 = 0.55.
		Assert.Equal(1 - 15 * 0.03f, faller.transform.localScale.x, 3);
		Frames(0.7f);
		Assert.True(faller == null);
	}

	[Fact]
	public void CreaturesDrownBurnOrFallWhenTaggedSo()
	{
		Dies<RotateLeftCreature>();
		Dies<RotateRightCreature>();
		Dies<ReverseCreature>();
	}

	/// <summary>
	/// Places a box carrying tile component T at (3, 0, 0.21) and a RotateLeftCreature that walks
	/// into it; T only selects the tile. After 2.5 s the tile and its above object must be
	/// destroyed and the creature must face expected. After a vertical turn it must be snapped to x
	/// = 3, and after a horizontal turn it must still be on y = 0.
	/// </summary>
	static void TurnsOnTile<T>(Vector3 start, Quaternion facing, Vector3 expected) where T : MonoBehaviour
	{
		Host.Reset();
		SystemInfo.processorCount = 2;
		RotateLeftCreature creature = Creature<RotateLeftCreature>(start, facing);
		GameObject tile = Box("Untagged", new Vector3(3, 0, 0.21f), true);
		GameObject above = new GameObject("above");
		typeof(T).GetField("above").SetValue(tile.AddComponent<T>(), above);
		Frames(2.5f);
		Assert.True(tile == null && above == null);
		Assert.Equal(expected, Facing(creature.transform));
		if (expected.x == 0)
			Assert.Equal(3, creature.transform.position.x, 3);
		else
			Assert.Equal(0, creature.transform.position.y, 3);
	}

	[Fact]
	public void DirectionTilesTurnTheCreatureThatReachesThemAndRemoveThemselves()
	{
		Quaternion walkingRight = Quaternion.Euler(0, 90, 90);
		TurnsOnTile<AS_ChangeUp>(Vector3.zero, walkingRight, up);
		TurnsOnTile<AS_ChangeDown>(Vector3.zero, walkingRight, down);
		TurnsOnTile<AS_ChangeRight>(Vector3.zero, walkingRight, left);
		// The last tile is reached from below: the creature starts at (3, -3) facing up.
		TurnsOnTile<AS_ChangeLeft>(new Vector3(3, -3, 0), Quaternion.Euler(-90, 180, 0), right);
	}

	[Fact]
	public void LevelGoalAndCreatureCountFollowTheLevelName()
	{
		// Each row gives the level name, the expected gotToSaveCount and the expected maxCount;
		// Sandbox expects 0 for both.
		foreach (var (level, save, count) in new[] { ("A1Lvl1", 1, 3), ("A1Lvl7", 2, 3), ("A1Lvl13", 2, 5), ("A1Lvl18", 2, 4), ("A1Lvl19", 3, 5), ("A1Lvl21", 3, 6), ("A1Lvl22", 3, 5), ("A1LvlB1", 1, 10), ("A1LvlB4", 1, 15), ("Sandbox", 0, 0) })
		{
			Host.Reset();
			Load(level);
			EndLevel end = Scenes.Tagged("GameController").AddComponent<EndLevel>();
			// After a single frame the two counts must already match the row.
			Host.Frame(Step);
			Assert.Equal((save, count), (end.gotToSaveCount, end.maxCount));
		}
	}

	[Fact]
	public void CreaturesReachingEitherEndAreSavedAndTheLevelFinishesAtItsCount()
	{
		SystemInfo.processorCount = 2;
		// A1Lvl7 expects 2 saved out of 3 creatures, according to the table in the previous fact.
		Load("A1Lvl7");
		EndLevel end = Box("GameController", new Vector3(3, 0, 0), true).AddComponent<EndLevel>();
		Box("Finish", new Vector3(0, 4, 0), true).AddComponent<EndLevel2Ends>();
		RotateLeftCreature first = Creature<RotateLeftCreature>(Vector3.zero, Quaternion.Euler(0, 90, 90));
		// One creature walks right into the GameController box at x = 3 and the other walks up
		// into the Finish box at y = 4; both ends count as saves.
		RotateLeftCreature second = Creature<RotateLeftCreature>(new Vector3(0, 1, 0), Quaternion.Euler(-90, 180, 0));
		Frames(3);
		Assert.True(first == null && second == null);
		Assert.Equal(2, end.savedCount);
		Assert.False(end.gameFinished);
		// Two saved plus one dead reaches maxCount 3, and the next frame marks the game finished
		// even though no third creature was saved.
		end.deadCount++;
		Host.Frame(Step);
		Assert.True(end.gameFinished);
	}

	[Fact]
	public void HudPicksAnArrowAndPlacesItOnTheGroundWhileTheNumbersFollow()
	{
		// Tapping an arrow button picks one item and lowers its count. Tapping a Player tile then
		// places the item at the tile's x and y with z = 0.21, and the number texture follows the
		// count.
		ZoomAS hud = Hud("A1Lvl1", out Transform gui);
		Vector3 ground = Box("Player", new Vector3(-2, 0, 1)).transform.position;
		hud.nUArrow = 2;
		Host.Frame(Step);
		Assert.Equal("two", Button(gui, "uArrowNo").texture.name);
		Tap(Button(gui, "upArrow"));
		Assert.Equal(1, hud.nUArrow);
		Assert.Equal("upNotAvailable", Button(gui, "upArrow").texture.name);
		TapAt(ground);
		Assert.Equal(new Vector3(-2, 0, 0.21f), Placed("pUArrow").Single().transform.position);
		Assert.True(Sound("BackS").isPlaying);
		Assert.Equal("one", Button(gui, "uArrowNo").texture.name);

		// A second tap on a picked button puts the item back. The two taps therefore leave the
		// count at 1 and the button available again.
		Tap(Button(gui, "upArrow"));
		Tap(Button(gui, "upArrow"));
		Assert.Equal(1, hud.nUArrow);
		Assert.Equal("upAvailable", Button(gui, "upArrow").texture.name);
		Host.Frame(Step);
		Assert.True(Button(gui, "uArrowNo").enabled);
		// With nRArrow at 0 the right arrow cannot be picked, so the following ground tap places
		// nothing and the single up arrow remains.
		Tap(Button(gui, "rightArrow"));
		Assert.Equal(0, hud.nRArrow);
		TapAt(new Vector3(-2, 0, 1));
		Assert.Single(Placed("pUArrow"));
		Assert.Empty(Placed("pRArrow"));

		Tap(Button(gui, "death"));
		TapAt(Box("Player", new Vector3(-2, 2, 1)).transform.position);
		Assert.Single(Placed("pDeath"));
	}

	[Fact]
	public void HudBridgesRocksAndTntActOnTheTileTheyArePlacedOn()
	{
		// The saved TNT total is set to 1 before the HUD is built; the TNT tap below follows it.
		PlayerPrefs.SetInt("totalTNTCollected", 1);
		ZoomAS hud = Hud("A1Lvl1", out Transform gui);
		hud.nBridge = 2;
		hud.nRock = 2;
		GameObject water = Box("water", new Vector3(-2, 2, 1)), lava = Box("lava", new Vector3(0, 2, 1));
		GameObject fall = Box("fall", new Vector3(0, -2, 1)), pool = Box("water", new Vector3(0, 0, 1)), rock = Box("rock", new Vector3(-2, -2, 1));
		Host.Frame(Step);
		List<string> sounds = new List<string>();
		// The hook is set after the setup frame, so only sounds from the taps below are recorded.
		Host.onPlay = s => sounds.Add(s.tag);

		Tap(Button(gui, "bridge"));
		TapAt(water.transform.position);
		// A bridge over water retags the tile Player and sits 1.21 above it at z = 2.21, while a
		// bridge over lava takes the lava tag.
		Assert.Equal("Player", water.tag);
		Assert.Equal(new Vector3(-2, 2, 2.21f), Placed("pBridge").Single().transform.position);
		Tap(Button(gui, "bridge"));
		TapAt(lava.transform.position);
		Assert.Equal("lava", Placed("pBridge")[1].tag);
		Tap(Button(gui, "rock"));
		TapAt(fall.transform.position);
		Tap(Button(gui, "rock"));
		TapAt(pool.transform.position);
		// Each rock takes the tag of the fall or water tile under it.
		Assert.Equal(new[] { "fall", "water" }, Placed("pRock").Select(r => r.tag));
		Tap(Button(gui, "tnt"));
		TapAt(rock.transform.position);
		Assert.True(rock == null);
		// ForwardS button sounds are filtered out. Each placement plays the sound of the tile it
		// acted on, in tap order.
		Assert.Equal(new[] { "SplashS", "LavaS", "FallS", "SplashS", "TNTS" }, sounds.Where(s => s != "ForwardS"));
	}

	[Fact]
	public void HudZoomsBetweenThreeAndFiveAndPansWithinTheBounds()
	{
		SystemInfo.processorCount = 2;
		ZoomAS hud = Hud("A1Lvl1", out Transform gui);
		// zoomOut lowers orthographicSize and stops at 3, while zoomIn raises it and stops at 5,
		// so extra taps past either end change nothing.
		for (int i = 0; i < 3; i++)
			Tap(Button(gui, "zoomOut"));
		Assert.Equal(3, hud.cam.orthographicSize);
		for (int i = 0; i < 5; i++)
			Tap(Button(gui, "zoomIn"));
		Assert.Equal(5, hud.cam.orthographicSize);
		// Twenty diagonal swipes pan far enough to reach the limit. The camera must end with x in
		// [2, 2.3] and y in [-2.3, -2].
		for (int i = 0; i < 20; i++)
			Swipe(30, 30);
		Assert.InRange(hud.cam.transform.position.x, 2, 2.3f);
		Assert.InRange(hud.cam.transform.position.y, -2.3f, -2);
	}

	[Fact]
	public void HudPauseStopsTimeUntilItsPlayButtonResumes()
	{
		ZoomAS hud = Hud("A1Lvl1", out Transform gui);
		Tap(Button(gui, "pause"));
		Host.Frame(Step);
		Assert.Equal(0, Time.timeScale);
		Assert.All(new[] { "pauseTxt", "popUp", "blackout", "guiPlay" }, tag => Assert.True(Button(gui, tag).enabled));
		Tap(Button(gui, "guiPlay"));
		Host.Frame(Step);
		Assert.Equal(1, Time.timeScale);
		// Resuming does not reload: the loaded level name is still A1Lvl1 and the pop-up is
		// hidden.
		Assert.Equal("A1Lvl1", Application.loadedLevelName);
		Assert.False(Button(gui, "popUp").enabled || Button(gui, "pauseTxt").enabled);
	}

	[Fact]
	public void HudShowsTheWinPopUpWithOneWinSoundOrTheLoseText()
	{
		Hud("A1Lvl1", out Transform gui);
		int wins = 0;
		// Counting WinS across several frames checks that the win sound plays once and not once
		// per frame.
		Host.onPlay = s => wins += s.tag == "WinS" ? 1 : 0;
		End().savedCount = 3;
		Frames(0.5f);
		Assert.Equal(1, wins);
		Assert.All(new[] { "winTxt", "popUp", "guiPlay", "reload", "lvlSelect" }, tag => Assert.True(Button(gui, tag).enabled));
		Assert.False(Button(gui, "failTxt").enabled);

		Host.Reset();
		Hud("A1Lvl1", out gui);
		// In the losing case there are no saves and 3 dead; the play button stays hidden and
		// tapping it loads nothing.
		End().savedCount = 0;
		End().deadCount = 3;
		Frames(0.5f);
		Assert.True(Button(gui, "failTxt").enabled && Button(gui, "popUp").enabled);
		Assert.False(Button(gui, "winTxt").enabled || Button(gui, "guiPlay").enabled);
		Tap(Button(gui, "guiPlay"));
		Assert.Equal("A1Lvl1", Application.loadedLevelName);
	}

	[Fact]
	public void HudEndPopUpSavesTheBestScoreAndTntThenLoadsTheNextLevel()
	{
		// Each row gives the level, the end button tapped, the level expected next and the dead
		// count. The last area level leads to Area1LvlSelect and a bonus level leads to
		// A1BonusLvlSelect. The lvlSelect and reload buttons take A1Lvl5 back to the select screen
		// or to the same level.
		foreach (var (level, button, next, dead) in new[] { ("A1Lvl1", "guiPlay", "A1Lvl2", 0), ("A1Lvl24", "guiPlay", "Area1LvlSelect", 2), ("A1LvlB2", "guiPlay", "A1BonusLvlSelect", 7), ("A1Lvl5", "lvlSelect", "Area1LvlSelect", 0), ("A1Lvl5", "reload", "A1Lvl5", 0) })
		{
			Host.Reset();
			// A saved best of 1 must be raised to the new result of 3 saved.
			PlayerPrefs.SetInt(level, 1);
			ZoomAS hud = Hud(level, out Transform gui);
			hud.TNTCollected = true;
			End().savedCount = 3;
			End().deadCount = dead;
			Host.Frame(Step);
			Tap(Button(gui, button));
			Assert.Equal(next, Application.loadedLevelName);
			Assert.Equal(3, PlayerPrefs.GetInt(level));
			// Collected TNT is saved under a per-level key and also reflected in the total.
			Assert.Equal(1, PlayerPrefs.GetInt(level + "TNTCollected"));
			Assert.Equal(1, PlayerPrefs.GetInt("totalTNTCollected"));
			Assert.True(Button(gui, "Player").enabled);
		}
	}

	[Fact]
	public void HudKeyAClearsAllProgressOnlyInADebugBuild()
	{
		PlayerPrefs.SetInt("A1Lvl1", 3);
		Hud("A1Lvl1", out _);
		// Key a in a non-debug build leaves progress intact, while with Debug.isDebugBuild true
		// the same key zeroes it.
		Host.keys.Add("a");
		Host.Frame(Step);
		Assert.Equal(3, PlayerPrefs.GetInt("A1Lvl1"));
		Debug.isDebugBuild = true;
		Host.keys.Add("a");
		Host.Frame(Step);
		Assert.Equal(0, PlayerPrefs.GetInt("A1Lvl1"));
	}
}
