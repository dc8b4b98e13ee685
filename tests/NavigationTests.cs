/*
 * Drives the navigation screens: the area carousel, the comic that pans between two areas, the
 * area level select and the bonus level select. Swipes and screen taps are followed by frames,
 * then the tests check camera positions, button scales and visibility, saved PlayerPrefs and the
 * loaded level name; Splash means nothing was loaded. Level unlocks follow saved per-level scores,
 * so facts set PlayerPrefs before building a select screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NavigationTests : GameTest
{
	// The GUI camera over three area buttons; the areas' markers stand at the camera's height, 20 apart
	static AreaSelectCam AreaSelect(out Transform gui)
	{
		Audio();
		gui = Scenes.Gui("back", "Respawn");
		for (int i = 1; i <= 3; i++)
			Scenes.Tagged("area" + i, gui).transform.position = new Vector3(20 * (i - 1), 0, -10);
		GameObject cam = Scenes.Tagged("MainCamera");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		AreaSelectCam select = cam.AddComponent<AreaSelectCam>();
		select.areaObj = gui;
		select.area1obj = Box("area1", Vector3.zero);
		select.area2obj = Box("area2", new Vector3(20, 0, 0));
		select.area3obj = Box("area3", new Vector3(40, 0, 0));
		Host.Frame(Step);
		return select;
	}

	/// <summary>
	/// Tags for level buttons 1-24 and their overlays. The grey and lock overlays start at level 2,
	/// so level 1 has neither, and the bonus button uses gbonus and lockb.
	/// </summary>
	static readonly string[] lvlSelectTags = Enumerable.Range(1, 24).Select(i => "lvl" + i)
		.Concat(new[] { "bonus", "video", "back" })
		.Concat(Enumerable.Range(2, 23).Select(i => "glvl" + i)).Concat(new[] { "gbonus" })
		.Concat(Enumerable.Range(2, 23).Select(i => "lock" + i)).Concat(new[] { "lockb" })
		.Concat(Enumerable.Range(1, 24).Select(i => "head" + i))
		.Concat(new[] { "Player", "blackout", "xyMax", "xyMin", "guiPlay", "guiSurvival", "Respawn" }).ToArray();

	static Transform LvlSelect()
	{
		return Menu<LvlSelect>(lvlSelectTags, Enumerable.Range(2, 23).Select(i => "head" + i).Concat(new[] { "xyMax", "xyMin", "guiPlay", "guiSurvival" }).ToArray());
	}

	[Fact]
	public void AreaSelectSwipesMoveTheCameraBetweenAreasAndEnlargeTheCurrentButton()
	{
		AreaSelectCam select = AreaSelect(out _);
		// A left swipe moves to area 2, whose button grows to scale 4 at once while the others
		// stay at 3. The camera is near x = 8 after 1 s and at 20 after 2.2 s, and notMoving is
		// set a frame later.
		Swipe(-30);
		Assert.Equal(new Vector3(4, 4, 4), select.area2obj.transform.localScale);
		Assert.Equal(new Vector3(3, 3, 3), select.area1obj.transform.localScale);
		Assert.Equal(new Vector3(3, 3, 3), select.area3obj.transform.localScale);
		Frames(1);
		Assert.InRange(select.transform.position.x, 8 - 0.5f, 8 + 0.5f);
		Frames(1.2f);
		Assert.Equal(20, select.transform.position.x);
		Host.Frame(Step);
		Assert.True(select.notMoving);

		Swipe(30);
		Frames(2.5f);
		Assert.Equal(0, select.transform.position.x);
		Assert.Equal(new Vector3(4, 4, 4), select.area1obj.transform.localScale);
	}

	[Fact]
	public void AreaSelectSwipePastTheFirstOrLastAreaKeepsItCurrent()
	{
		AreaSelectCam select = AreaSelect(out _);
		// Swiping right on the first area does not move the camera.
		Swipe(30);
		Frames(0.5f);
		Assert.True(select.notMoving);
		Assert.Equal(0, select.transform.position.x);

		// The targets walk the carousel out and back; the second 40 swipes left at the last area
		// and must stay there. (int)x / 20 maps 0, 20 and 40 to the enlarged button's index 0, 1
		// and 2.
		foreach (float x in new float[] { 20, 40, 40, 20, 0 })
		{
			Swipe(x < select.transform.position.x ? 30 : -30);
			Frames(2.5f);
			Assert.True(select.notMoving);
			Assert.Equal(x, select.transform.position.x);
			Assert.Equal(new Vector3(4, 4, 4), new[] { select.area1obj, select.area2obj, select.area3obj }[(int)x / 20].transform.localScale);
		}
		Scenes.Tap(new Vector2(400, 240));
		Host.Frame(Step);
		Assert.Equal("Comic", Application.loadedLevelName);
	}

	[Fact]
	public void AreaSelectTapOnAreaOneLoadsTheComicFirstThenTheLevelSelect()
	{
		AreaSelect(out _);
		// The first tap into area 1 loads Comic and saves Area1Comic = 1.
		Scenes.Tap(new Vector2(400, 240));
		Host.Frame(Step);
		Assert.Equal("Comic", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Area1Comic"));
		Assert.True(Sound("ForwardS").isPlaying);

		// The screen is rebuilt without Host.Reset, so the saved Area1Comic flag remains and the
		// same tap now loads Area1LvlSelect.
		AreaSelect(out _);
		Scenes.Tap(new Vector2(400, 240));
		Host.Frame(Step);
		Assert.Equal("Area1LvlSelect", Application.loadedLevelName);
	}

	[Fact]
	public void AreaSelectTapOnAreaOneWhileAnotherAreaIsCurrentLoadsNothingAndBackGoesToMainMenu()
	{
		AreaSelect(out Transform gui);
		Swipe(-30);
		// With area 2 current, a tap on area 1 loads nothing.
		Scenes.Tap(new Vector2(400, 240));
		Host.Frame(Step);
		Assert.Equal("Splash", Application.loadedLevelName);
		Tap(Button(gui, "back"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(Sound("BackS").isPlaying);
	}

	[Fact]
	public void ComicPansBetweenTheAreasByProcessorCountAndHidesTheHand()
	{
		// Each row gives a processor count and the camera step per swipe, which is 0.4 divided by
		// the count. With more processors the same pan therefore takes more, smaller steps.
		foreach (var (processors, step) in new[] { (1, 0.4f), (2, 0.2f), (4, 0.1f) })
		{
			Host.Reset();
			SystemInfo.processorCount = processors;
			Audio();
			Transform gui = Scenes.Gui("back", "Respawn");
			Scenes.Tagged("area1", gui).transform.position = new Vector3(-4, 0, -10);
			Scenes.Tagged("area2", gui).transform.position = new Vector3(4, 0, -10);
			Camera cam = new GameObject("Camera").AddComponent<Camera>();
			cam.transform.position = new Vector3(-4, 0, -10);
			Comic comic = new GameObject("Comic").AddComponent<Comic>();
			comic.cam = cam;
			comic.areaObj = gui;
			Host.Frame(Step);

			Swipe(-30);
			Assert.Equal(-4 + step, cam.transform.position.x, 3);
			Assert.True(Button(gui, "Respawn").enabled);
			// Two right swipes from one step past -4 stop at -4, the left edge.
			Swipe(30);
			Swipe(30);
			Assert.Equal(-4, cam.transform.position.x, 3);
			// One hundred left swipes clamp the camera to within one step past x = 4 and hide the
			// Respawn hand.
			for (int i = 0; i < 100; i++)
				Swipe(-30);
			Assert.InRange(cam.transform.position.x, 4, 4 + step);
			Assert.False(Button(gui, "Respawn").enabled);
			Tap(Button(gui, "back"));
			Assert.Equal("Area1LvlSelect", Application.loadedLevelName);
		}
	}

	[Fact]
	public void LevelSelectWithNoProgressOpensOnlyLevelOneWhichLoadsWithAreaMusic()
	{
		Transform gui = LvlSelect();
		// With no saved scores, level 2 shows its lock and grey overlays, and taps on lvl2 and
		// bonus load nothing.
		Assert.True(Button(gui, "lock2").enabled && Button(gui, "glvl2").enabled);
		Tap(Button(gui, "lvl2"));
		Tap(Button(gui, "bonus"));
		Assert.Equal("Splash", Application.loadedLevelName);

		Tap(Button(gui, "lvl1"));
		Assert.Equal("A1Lvl1", Application.loadedLevelName);
		Assert.True(Button(gui, "blackout").enabled && Button(gui, "Player").enabled);
		MusicSFX music = Audio();
		// Entering a level sets musicChange and clears mainMenuMusic on the audio object, which is
		// the state in which MenuTests expects an area track to be picked.
		Assert.True(music.musicChange);
		Assert.False(music.mainMenuMusic);
	}

	[Fact]
	public void LevelSelectOpensEachLevelBySavedScoresAndShowsTheirHeads()
	{
		// Scores of 1 on levels 1-7 open levels 2-7 but not level 8. LevelTests expects A1Lvl7 to
		// need 2 saves, so a score of 1 there falls short. head7 shows the texture named for 3
		// creatures with 1 saved.
		for (int i = 1; i <= 7; i++)
			PlayerPrefs.SetInt("A1Lvl" + i, 1);
		Transform gui = LvlSelect();
		for (int i = 2; i <= 7; i++)
			Assert.False(Button(gui, "lock" + i).enabled || Button(gui, "glvl" + i).enabled);
		Assert.True(Button(gui, "head7").enabled);
		Assert.Equal("threeSaveOne", Button(gui, "head7").texture.name);
		Assert.True(Button(gui, "lock8").enabled && Button(gui, "glvl8").enabled);
		Assert.False(Button(gui, "head8").enabled);
		Tap(Button(gui, "lvl8"));
		Assert.Equal("Splash", Application.loadedLevelName);

		Host.Reset();
		// Scores of 2 open level 19 but not level 20, which fits the goal of 3 expected for
		// A1Lvl19, and head19 shows five creatures with two saved.
		for (int i = 1; i <= 19; i++)
			PlayerPrefs.SetInt("A1Lvl" + i, 2);
		gui = LvlSelect();
		Assert.False(Button(gui, "lock19").enabled);
		Assert.Equal("fiveSaveTwo", Button(gui, "head19").texture.name);
		Assert.True(Button(gui, "lock20").enabled);
		Tap(Button(gui, "lvl20"));
		Assert.Equal("Splash", Application.loadedLevelName);
		Tap(Button(gui, "lvl19"));
		Assert.Equal("A1Lvl19", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectBonusVideoBackAndTheUnlockKey()
	{
		Transform gui = LvlSelect();
		// Key i sets levels 1-6 to the best score of 3. After Area1LvlSelect is loaded again, the
		// bonus button shows unlocked.
		Host.keys.Add("i");
		Host.Frame(Step);
		Assert.All(Enumerable.Range(1, 6), i => Assert.Equal(3, PlayerPrefs.GetInt("A1Lvl" + i)));

		Load("Area1LvlSelect");
		gui = LvlSelect();
		Assert.False(Button(gui, "lockb").enabled || Button(gui, "gbonus").enabled);
		Tap(Button(gui, "bonus"));
		Assert.Equal("A1BonusLvlSelect", Application.loadedLevelName);

		gui = LvlSelect();
		Tap(Button(gui, "video"));
		Assert.Equal("Comic", Application.loadedLevelName);
		Load("Area1LvlSelect");
		gui = LvlSelect();
		Tap(Button(gui, "back"));
		Assert.Equal("AreaSelect", Application.loadedLevelName);
		Assert.True(Sound("BackS").isPlaying);
	}

	[Fact]
	public void BonusSelectOpensABonusLevelWhenItsSixLevelsAreAtTheirBest()
	{
		// With levels 1-6 at their best score of 3, bonus level 1 opens and its saved 7 shows on
		// head1, while bonus level 2 stays locked.
		for (int i = 1; i <= 6; i++)
			PlayerPrefs.SetInt("A1Lvl" + i, 3);
		PlayerPrefs.SetInt("A1LvlB1", 7);
		string[] tags = { "lvl1", "lvl2", "lvl3", "lvl4", "back", "glvl5", "glvl2", "glvl3", "glvl4", "lock5", "lock2", "lock3", "lock4", "head1", "head2", "head3", "head4", "Player", "blackout" };
		Transform gui = Menu<A1BonusLvlSelect>(tags);
		Assert.False(Button(gui, "glvl5").enabled || Button(gui, "lock5").enabled);
		Assert.True(Button(gui, "glvl2").enabled && Button(gui, "lock2").enabled);
		Assert.Equal("seven", Button(gui, "head1").texture.name);
		Tap(Button(gui, "lvl2"));
		Assert.Equal("Splash", Application.loadedLevelName);
		Tap(Button(gui, "lvl1"));
		Assert.Equal("A1LvlB1", Application.loadedLevelName);
		Assert.True(Button(gui, "blackout").enabled && Sound("ForwardS").isPlaying);

		gui = Menu<A1BonusLvlSelect>(tags);
		Tap(Button(gui, "back"));
		Assert.Equal("AreaSelect", Application.loadedLevelName);
		Assert.True(Sound("BackS").isPlaying);
	}
}
