using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HazardTests : GameTest
{
	// A creature as the hazards see it: tagged creature, with a collider, placed where the test puts it
	static GameObject CreatureAt(Vector3 position)
	{
		return Box("creature", position);
	}

	static EndLevel Level(string name)
	{
		Audio();
		Load(name);
		return Scenes.Tagged("GameController").AddComponent<EndLevel>();
	}

	[Fact]
	public void DeathTileKillsTheCreatureThatReachesItAndGoes()
	{
		SystemInfo.processorCount = 2;
		EndLevel end = Level("A1Lvl1");
		RotateLeftCreature creature = Creature<RotateLeftCreature>(Vector3.zero, Quaternion.Euler(0, 90, 90));
		GameObject tile = Box("Untagged", new Vector3(3, 0, 0.21f), true);
		tile.AddComponent<AS_Death>();
		Frames(2);
		Assert.False(creature == null || tile == null);
		Frames(1);
		Assert.True(creature == null && tile == null);
		Assert.Equal(1, end.deadCount);
	}

	[Fact]
	public void ConstantDeathTagsTheCreatureByTheTilesKindOnce()
	{
		foreach (var (tile, death, sound) in new[] { ("water", "water", "drownS"), ("Respawn", "water", "drownS"), ("fall", "fall", "FallS"), ("fall2", "fall", "FallS"), ("lava", "lava", "LavaS"), ("lava2", "lava", "LavaS"), ("Player", "creature", null) })
		{
			Host.Reset();
			EndLevel end = Level("A1Lvl1");
			Box(tile, new Vector3(1, 1, 0), true).AddComponent<AS_ConstantDeath>();
			GameObject creature = CreatureAt(new Vector3(1.1f, 1, 0));
			List<string> sounds = new List<string>();
			Host.onPlay = s => sounds.Add(s.tag);
			Frames(0.5f);
			Assert.Equal(death, creature.tag);
			Assert.Equal(sound == null ? 0 : 1, end.deadCount);
			Assert.Equal(sound == null ? new string[0] : new[] { sound }, sounds);
		}
	}

	[Fact]
	public void DeathTimerSwitchesEverySixSecondsAndKillsOnlyWhileOn()
	{
		Level("A1Lvl1");
		AS_DeathTimer timer = Box("Untagged", Vector3.zero, true).AddComponent<AS_DeathTimer>();
		Frames(5.9f);
		Assert.True(timer.on);
		Frames(0.2f);
		Assert.False(timer.on);
		GameObject creature = CreatureAt(Vector3.zero);
		Frames(5.8f);
		Assert.False(creature == null);
		Frames(0.2f);
		Assert.True(timer.on);
		Assert.True(creature == null);
	}

	[Fact]
	public void MovingDeathGoesToAndFroAndKillsWhatItMeets()
	{
		Level("A1Lvl1");
		AS_MovingDeath death = Box("Untagged", new Vector3(1.5f, 0, 0), true).AddComponent<AS_MovingDeath>();
		death.waypointVector1 = new GameObject("one").transform;
		death.waypointVector1.position = new Vector3(3, 0, 0);
		death.waypointVector2 = new GameObject("two").transform;
		List<float> xs = new List<float>();
		for (int i = 0; i < 90; i++)
		{
			Host.Frame(Step);
			xs.Add(death.transform.position.x);
		}
		int far = xs.FindIndex(x => x > 2.95f);
		Assert.InRange(far, 0, 89);
		Assert.Contains(xs.Skip(far), x => x < 0.05f);
		Assert.All(xs, x => Assert.InRange(x, -0.1f, 3.1f));
		GameObject creature = CreatureAt(new Vector3(-3, 0, 0));
		creature.transform.position = death.transform.position;
		Host.Frame(Step);
		Assert.True(creature == null);
	}

	[Fact]
	public void CrackOpensWhenACreatureWalksOffAndSwallowsTheNext()
	{
		SystemInfo.processorCount = 2;
		Hud("A1Lvl1", out _);
		GameObject crack = Box("Untagged", new Vector3(3, 0, 0), true);
		Art(crack.AddComponent<AS_Crack>());
		Creature<RotateLeftCreature>(new Vector3(1, 0, 0), Quaternion.Euler(0, 90, 90));
		List<string> sounds = new List<string>();
		Host.onPlay = s => sounds.Add(s.tag);
		Frames(2);
		Assert.NotEqual("fall", crack.tag);
		Frames(1);
		Assert.Equal("fall", crack.tag);
		Assert.StartsWith("cracked", crack.renderer.material.name);
		Assert.Equal(new[] { "CrackS" }, sounds);

		GameObject next = CreatureAt(new Vector3(2.2f, 0, 0));
		Frames(0.5f);
		Assert.Equal("fall", next.tag);
		Assert.Equal(1, End().deadCount);
		Assert.Equal(new[] { "CrackS", "FallS" }, sounds);
	}

	[Fact]
	public void CrackStaysShutWhenACreatureLeavesItWhileTheGameIsPaused()
	{
		Hud("A1Lvl1", out Transform gui);
		GameObject crack = Box("Untagged", new Vector3(3, 0, 0), true);
		AS_Crack script = crack.AddComponent<AS_Crack>();
		GameObject creature = CreatureAt(new Vector3(3, 0, 0));
		Host.Frame(Step);
		Tap(Button(gui, "pause"));
		creature.transform.position = new Vector3(6, 0, 0);
		Frames(0.5f);
		Assert.False(script.open);
		Assert.NotEqual("fall", crack.tag);
	}

	static Tide NewTide(string tag, GameObject previous, int lvlTimer)
	{
		GameObject go = Box(tag, Vector3.zero, true);
		go.renderer.enabled = false;
		Tide tide = Art(go.AddComponent<Tide>());
		tide.previousTide = previous;
		tide.lvlTimer = lvlTimer;
		tide.edge1 = Hidden("edge1", Vector3.zero);
		tide.edge2 = Hidden("edge2", Vector3.zero);
		return tide;
	}

	[Fact]
	public void TidesComeInOneAfterAnotherAndDrownWhatTheyReach()
	{
		EndLevel end = Level("A1Lvl1");
		Tide first = NewTide("Untagged", null, 2);
		Tide second = NewTide("Untagged", first.gameObject, 0);
		second.transform.position = new Vector3(10, 0, 0);
		Frames(2.5f);
		Assert.False(first.renderer.enabled);
		foreach (string stage in new[] { "tide1", "tide2", "tide3" })
		{
			Frames(1);
			Assert.True(first.renderer.enabled);
			Assert.Equal(stage, first.renderer.material.name);
		}
		Assert.False(second.renderer.enabled || first.completed);
		Frames(1);
		string[][] looks = { null, new[] { "full1", "edge1M1", "edge2M1" }, new[] { "full2", "edge1M2", "edge2M2" }, new[] { "full3", "edge1M1", "edge2M2" } };
		Assert.Equal(looks[first.fullType], new[] { first.gameObject, first.edge1, first.edge2 }.Select(o => o.renderer.material.name));
		Assert.True(first.completed);
		Assert.Equal("water", first.tag);
		Assert.Equal("tide1", second.renderer.material.name);

		GameObject creature = CreatureAt(new Vector3(0.5f, 0, 0));
		Frames(0.5f);
		Assert.Equal("water", creature.tag);
		Assert.False(creature.collider.enabled);
		Assert.Equal(1, end.deadCount);
		Assert.True(Sound("drownS").isPlaying);
	}

	[Fact]
	public void TidesInLevelsSeventeenAndTwentyAreLava()
	{
		EndLevel end = Level("A1Lvl17");
		Tide first = NewTide("Untagged", null, 0);
		Tide lava = NewTide("Respawn", null, 100);
		lava.transform.position = new Vector3(10, 0, 0);
		Frames(5.5f);
		Assert.Equal("lava", first.tag);
		GameObject creature = CreatureAt(new Vector3(10, 0, 0));
		Frames(0.5f);
		Assert.Equal("lava", creature.tag);
		Assert.Equal(1, end.deadCount);
		Assert.True(Sound("LavaS").isPlaying);
	}

	[Fact]
	public void BridgeOnLavaAndRockInWaterBurnOrDrownThenGo()
	{
		foreach (string tag in new[] { "lava", "water" })
		{
			Host.Reset();
			GameObject go = Box(tag, Vector3.zero);
			string kind = tag == "lava" ? "burn" : "drown";
			if (tag == "lava")
				Art(go.AddComponent<Bridge>());
			else
				Art(go.AddComponent<Rock>());
			Frames(0.5f);
			Assert.False(go.collider.enabled);
			for (int i = 1; i <= 3; i++)
			{
				Assert.Equal(kind + i, go.renderer.material.name);
				Frames(1);
			}
			Frames(0.5f);
			Assert.False(go == null);
			Frames(1.1f);
			Assert.True(go == null);
		}
	}

	[Fact]
	public void RockInAFallShrinksUntilGoneAndOnGroundLosesItsCollider()
	{
		GameObject falling = Box("fall", Vector3.zero);
		falling.AddComponent<Rock>();
		GameObject ground = Box("Player", new Vector3(5, 0, 0));
		ground.AddComponent<Rock>();
		Frames(1);
		Assert.Equal(1 - 30 * 0.003f, falling.transform.localScale.z, 3);
		Assert.False(ground.collider.enabled);
		Frames(11);
		Assert.True(falling == null);
		Assert.False(ground == null);
	}

	[Fact]
	public void TntIsGoneIfCollectedBeforeElseACreatureCollectsIt()
	{
		PlayerPrefs.SetInt("A1Lvl9TNTCollected", 1);
		Hud("A1Lvl9", out _);
		GameObject tnt = Box("tnt", new Vector3(3, 0, 0), true);
		tnt.AddComponent<TNT>();
		Host.Frame(Step);
		Assert.True(tnt == null);

		Host.Reset();
		ZoomAS hud = Hud("A1Lvl9", out _);
		tnt = Box("tnt", new Vector3(3, 0, 0), true);
		tnt.AddComponent<TNT>();
		Host.Frame(Step);
		Assert.False(tnt == null || hud.TNTCollected);
		CreatureAt(new Vector3(3.5f, 0, 0));
		Host.Frame(Step);
		Assert.True(tnt == null);
		Assert.True(hud.TNTCollected);
	}

	[Fact]
	public void AlignerSnapsItsObjectToTheGrid()
	{
		GameObject go = new GameObject("tile");
		go.transform.position = new Vector3(2.4f, -1.6f, 3);
		go.AddComponent<Aligner>();
		Host.Frame(Step);
		Assert.Equal(new Vector3(2, -2, 3), go.transform.position);
	}

	[Fact]
	public void TouchTestTurnsATappedObjectRedAndMakesASphereOnEmptySpace()
	{
		GameObject cam = Scenes.Tagged("MainCamera");
		cam.transform.position = new Vector3(0, 0, -10);
		Camera camera = cam.AddComponent<Camera>();
		cam.AddComponent<test>();
		GameObject box = Box("Untagged", Vector3.zero), other = Box("Untagged", new Vector3(20, 0, 0));
		box.renderer.material = other.renderer.material = new Material();
		Scenes.Tap(new Vector2(400, 240));
		Host.Frame(Step);
		Assert.Equal(Color.red, box.renderer.material.color);
		Assert.Equal(new Color(1, 1, 1, 1), other.renderer.material.color);

		Scenes.Tap(new Vector2(100, 100));
		Host.Frame(Step);
		GameObject sphere = Host.scene.Single(go => go.name == "Sphere");
		Vector3 point = camera.ScreenToWorldPoint(new Vector3(100, 100, 0));
		Assert.Equal(new Vector3(point.x, point.y, -2), sphere.transform.position);
		Assert.Equal(new Vector3(2, 2, 2), sphere.transform.localScale);
		Assert.NotNull(sphere.GetComponent<SphereCollider>());
	}
}
