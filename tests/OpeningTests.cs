/*
 * Checks the opening flow: the splash timer loads MainMenu after about four seconds, and each main
 * menu button loads its screen with the forward sound.
 */
using UnityEngine;
using Xunit;

public class OpeningTests : GameTest
{
	[Fact]
	public void SplashGoesToMainMenuAfterItsFourthSecondKeepingTheMusic()
	{
		MusicSFX music = Scenes.Audio();
		Timer timer = new GameObject("Timer").AddComponent<Timer>();
		float elapsed = 0;
		// Frames run until the level changes or 10 s pass. The change must land within 0.1 s after
		// the fourth second, the audio object must survive it, and the timer must be destroyed.
		while (Application.loadedLevelName == "Splash" && elapsed < 10)
		{
			Host.Frame(Step);
			elapsed += Step;
		}
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.InRange(elapsed, 4f, 4.1f);
		Assert.True(music.musicChange);
		Assert.NotNull(GameObject.FindGameObjectWithTag("audio"));
		Assert.True(timer == null);
	}

	[Fact]
	public void MainMenuButtonsLoadTheirLevelsWithTheForwardSound()
	{
		foreach (var (tag, level) in new[] { ("guiPlay", "AreaSelect"), ("guiSettings", "Settings"), ("guiSurvival", "Survival") })
		{
			Host.Reset();
			Scenes.Audio();
			Transform gui = Scenes.MainMenu().guiObj;
			Host.Frame(Step);
			Tap(Button(gui, tag));
			Assert.Equal(level, Application.loadedLevelName);
			Assert.True(Sound("ForwardS").isPlaying);
		}
	}

	[Fact]
	public void MainMenuTapOutsideTheButtonsLoadsNothing()
	{
		Scenes.Audio();
		Scenes.MainMenu();
		Host.Frame(Step);
		// A tap away from every button loads nothing and plays no forward sound.
		Scenes.Tap(new Vector2(400, 400));
		Host.Frame(Step);
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.False(Sound("ForwardS").isPlaying);
	}
}
