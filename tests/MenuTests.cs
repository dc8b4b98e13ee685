/*
 * Covers the audio object and the menu screens: music and sound switches saved in PlayerPrefs, the
 * settings page with its reset prompt and credits, and the survival guide with its creature and
 * obstacle pages. Each fact builds a screen, taps buttons found by tag, and checks which buttons
 * are enabled, which labels were drawn, which level is loaded and what was saved. A loaded level
 * name still equal to Splash means a tap loaded nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Tags of every button the settings screen is built with.
	/// </summary>
	static readonly string[] settingsTags = { "Respawn", "Finish", "back", "Player", "soon", "xyMax", "creature", "xyMin", "guiPlay", "guiSettings", "guiSurvival", "area1", "area3", "area2", "blackout" };

	static Transform Settings()
	{
		return Menu<Settings>(settingsTags, "guiPlay", "guiSettings", "guiSurvival", "area2", "blackout");
	}

	[Fact]
	public void MusicPlaysAndSoundsAreLoudUnlessSavedOff()
	{
		MusicSFX music = Scenes.Audio();
		Host.Frame(Step);
		Assert.True(music.audio.isPlaying && music.audio.loop && music.on);
		Assert.All(Scenes.soundTags, tag => Assert.Equal(1, Sound(tag).volume));

		Host.Reset();
		// A saved value of 1 means off for both MusicOn and SFXOn, so setting both silences the
		// music and drops every sound to volume 0.
		PlayerPrefs.SetInt("MusicOn", 1);
		PlayerPrefs.SetInt("SFXOn", 1);
		music = Scenes.Audio();
		Host.Frame(Step);
		Assert.False(music.audio.isPlaying || music.on || music.onSFX);
		Assert.All(Scenes.soundTags, tag => Assert.Equal(0, Sound(tag).volume));
	}

	[Fact]
	public void MusicChangeInAnAreaLevelPicksMainOrAnAreaTrack()
	{
		MusicSFX music = Scenes.Audio();
		Load("A1Lvl3");
		music.audio.Stop();
		// With mainMenuMusic as Scenes.Audio leaves it, a music change plays the main clip and
		// clears musicChange. Once mainMenuMusic is false, a change picks one of the three area
		// clips, and any of them passes.
		music.musicChange = true;
		Host.Frame(Step);
		Assert.Same(music.main, music.audio.clip);
		Assert.True(music.audio.isPlaying);
		Assert.False(music.musicChange);

		music.mainMenuMusic = false;
		music.musicChange = true;
		Host.Frame(Step);
		Assert.Contains(music.audio.clip, new[] { music.a1One, music.a1Two, music.a1Three });
	}

	[Fact]
	public void SwitchesToggleMusicAndSoundsAndSaveThem()
	{
		MusicSFX music = Scenes.Audio();
		Host.Frame(Step);
		// Setting both switch flags in one frame turns music and sounds off and saves 1 for each.
		// Setting them again turns both back on and saves 0.
		music.switchB = true;
		music.switchA = true;
		Host.Frame(Step);
		Assert.False(music.audio.isPlaying || music.on || music.onSFX);
		Assert.Equal(1, PlayerPrefs.GetInt("MusicOn"));
		Assert.Equal(1, PlayerPrefs.GetInt("SFXOn"));
		Assert.All(Scenes.soundTags, tag => Assert.Equal(0, Sound(tag).volume));

		music.switchB = true;
		music.switchA = true;
		Host.Frame(Step);
		Assert.True(music.audio.isPlaying && music.on && music.onSFX);
		Assert.Equal(0, PlayerPrefs.GetInt("MusicOn"));
		Assert.Equal(0, PlayerPrefs.GetInt("SFXOn"));
		Assert.All(Scenes.soundTags, tag => Assert.Equal(1, Sound(tag).volume));
	}

	[Fact]
	public void SettingsBoxesToggleMusicAndSoundsAndTheirCheckMarksFollow()
	{
		Transform gui = Settings();
		Assert.True(Button(gui, "Player").enabled && Button(gui, "xyMax").enabled);
		// Finish and creature are the two check boxes. Tapping both turns music and sounds off and
		// hides the Player and xyMax check marks.
		Tap(Button(gui, "Finish"));
		Tap(Button(gui, "creature"));
		Host.Frame(Step);
		MusicSFX music = Audio();
		Assert.False(music.on || music.onSFX);
		Assert.False(Button(gui, "Player").enabled || Button(gui, "xyMax").enabled);
	}

	[Fact]
	public void SettingsResetAsksAndYesDeletesProgressWhileNoKeepsIt()
	{
		Transform gui = Settings();
		PlayerPrefs.SetInt("A1Lvl1", 3);
		string[] popUp = { "blackout", "guiPlay", "guiSettings", "guiSurvival" };
		// xyMin opens the reset prompt, and while it is open, back loads nothing. guiSurvival then
		// closes the prompt keeping progress, while guiSettings closes it after deleting progress.
		Tap(Button(gui, "xyMin"));
		Assert.All(popUp, tag => Assert.True(Button(gui, tag).enabled));
		Tap(Button(gui, "back"));
		Assert.Equal("Splash", Application.loadedLevelName);
		Tap(Button(gui, "guiSurvival"));
		Assert.All(popUp, tag => Assert.False(Button(gui, tag).enabled));
		Assert.Equal(3, PlayerPrefs.GetInt("A1Lvl1"));

		Tap(Button(gui, "xyMin"));
		Tap(Button(gui, "guiSettings"));
		Assert.All(popUp, tag => Assert.False(Button(gui, tag).enabled));
		Assert.Equal(0, PlayerPrefs.GetInt("A1Lvl1"));
	}

	[Fact]
	public void SettingsCreditsShowTheLabelSizedByScreenWidthAndBackReturns()
	{
		Transform gui = null;
		// Each row gives a screen width and the expected credits font size. At width 400 no label
		// is drawn and the size stays 0; wider screens get 12, 16 or 20.
		foreach (var (width, size) in new[] { (400, 0), (500, 12), (900, 16), (1200, 20) })
		{
			Host.Reset();
			Screen.width = width;
			gui = Settings();
			Tap(Button(gui, "area1"));
			Assert.True(Button(gui, "area2").enabled);
			Assert.False(Button(gui, "area1").enabled || Button(gui, "Finish").enabled || Button(gui, "xyMin").enabled);
			Assert.Equal(size == 0 ? 0 : 1, Host.labels.Count);
			Assert.Equal(size, GUI.skin.label.fontSize);
		}
		// Back from the credits returns to the settings page without loading a level, and a second
		// back loads MainMenu.
		Tap(Button(gui, "back"));
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.True(Sound("BackS").isPlaying);
		Assert.True(Button(gui, "area1").enabled && Button(gui, "Finish").enabled);
		Assert.False(Button(gui, "area2").enabled);
		Tap(Button(gui, "back"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SurvivalGuideButtonsLoadTheirScreens()
	{
		// Each row gives a button tag, the level it loads and the sound it plays.
		foreach (var (tag, level, sound) in new[] { ("creature", "Creature", "ForwardS"), ("guiSurvival", "Obstacle", "ForwardS"), ("back", "MainMenu", "BackS") })
		{
			Host.Reset();
			Transform gui = Menu<SurvivalGuide>(new[] { "back", "creature", "guiSurvival", "Respawn" });
			Tap(Button(gui, tag));
			Assert.Equal(level, Application.loadedLevelName);
			Assert.True(Sound(sound).isPlaying);
		}
	}

	[Fact]
	public void CreatureScreenShowsEachCreatureAndBackReturnsThenLeaves()
	{
		foreach (var (tag, text) in new[] { ("creature", "Dog"), ("guiSurvival", "Bird"), ("guiSettings", "Snail") })
		{
			Host.Reset();
			// The three info objects start with hidden renderers, and the button at index i of
			// buttons shows info[i].
			GameObject[] info = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				info[i] = new GameObject("info");
				info[i].AddComponent<Renderer>().enabled = false;
			}
			string[] buttons = { "creature", "guiSurvival", "guiSettings" };
			Scenes.Audio();
			Transform gui = Scenes.Gui(new[] { "back" }.Concat(buttons).ToArray());
			CreatureScreen screen = new GameObject("CreatureScreen").AddComponent<CreatureScreen>();
			screen.areaObj = gui;
			screen.dogInfo = info[0];
			screen.birdInfo = info[1];
			screen.slugInfo = info[2];
			Host.Frame(Step);

			Tap(Button(gui, tag));
			Assert.True(info[System.Array.IndexOf(buttons, tag)].renderer.enabled);
			Assert.All(buttons, b => Assert.False(Button(gui, b).enabled));
			// The creature page draws two labels, the first naming the creature type.
			Assert.Equal(2, Host.labels.Count);
			Assert.Contains("Creature Type - " + text, Host.labels[0]);

			// The first back hides the info and restores the buttons without loading; the second
			// back loads Survival.
			Tap(Button(gui, "back"));
			Assert.All(info, i => Assert.False(i.renderer.enabled));
			Assert.All(buttons, b => Assert.True(Button(gui, b).enabled));
			Assert.Empty(Host.labels);
			Tap(Button(gui, "back"));
			Assert.Equal("Survival", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ObstacleScreenShowsEachObstacleAndBackReturnsThenLeaves()
	{
		// small[i] is the button tapped and large[i] is the page it opens, titled titles[i].
		string[] small = { "area1", "area3", "lvl2", "lvl4", "lvl6", "lvl8", "lvl10", "lvl12", "lvl14" };
		string[] large = { "area2", "lvl1", "lvl3", "lvl5", "lvl7", "lvl9", "lvl11", "lvl13", "lvl15" };
		string[] titles = { "Start", "Home", "Arrow Item", "Death Item", "Bridge Item", "Rocks", "Cracks", "TNT Item", "Water" };
		string[] tags = new[] { "back", "area1", "area2", "area3" }.Concat(Enumerable.Range(1, 15).Select(i => "lvl" + i)).ToArray();
		for (int i = 0; i < small.Length; i++)
		{
			Host.Reset();
			Transform gui = Menu<ObstacleScript>(tags, large);
			Tap(Button(gui, small[i]));
			Assert.True(Button(gui, large[i]).enabled);
			Assert.All(small, s => Assert.False(Button(gui, s).enabled));
			// Exactly one label is drawn, and it begins with the title followed by a newline.
			Assert.StartsWith(titles[i] + "\n", Host.labels.Single());

			Tap(Button(gui, "back"));
			Assert.All(small, s => Assert.True(Button(gui, s).enabled));
			Assert.All(large, l => Assert.False(Button(gui, l).enabled));
			// As on the creature page, the first back closes the page and the second loads
			// Survival.
			Tap(Button(gui, "back"));
			Assert.Equal("Survival", Application.loadedLevelName);
		}
	}
}
