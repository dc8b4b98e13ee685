// The start: does Unity's part for the opening of the game on the stand-in for Unity (stubs/UnityEngine), and no more.
// Lays out Splash, runs frames at 30 a second until Timer loads MainMenu, lays out MainMenu and taps the middle of Play.
using System;
using UnityEngine;

// The objects of the game's scenes, laid out in code, since engine scenes are not written; art and sound are blank
public static class Scenes
{
	public static readonly string[] soundTags = { "drownS", "FallS", "BackS", "ForwardS", "SplashS", "StartS", "TimerS", "TNTS", "WinS", "LavaS", "CrackS" };

	public static GameObject Tagged(string tag, Transform parent = null)
	{
		GameObject go = new GameObject(tag);
		go.tag = tag;
		go.transform.parent = parent;
		return go;
	}

	// The audio object with MusicSFX, its clips and its eleven sound objects, which stay with it from level to level
	public static MusicSFX Audio()
	{
		GameObject audioObj = Tagged("audio");
		MusicSFX music = audioObj.AddComponent<MusicSFX>();
		music.main = new AudioClip { name = "main" };
		audioObj.AddComponent<AudioSource>().clip = music.main;
		music.a1One = new AudioClip { name = "a1One" };
		music.a1Two = new AudioClip { name = "a1Two" };
		music.a1Three = new AudioClip { name = "a1Three" };
		GameObject[] sounds = new GameObject[soundTags.Length];
		for (int i = 0; i < sounds.Length; i++)
		{
			sounds[i] = Tagged(soundTags[i], audioObj.transform);
			sounds[i].AddComponent<AudioSource>();
		}
		music.drownS = sounds[0]; music.fallS = sounds[1]; music.backS = sounds[2]; music.forwardS = sounds[3];
		music.splashS = sounds[4]; music.startS = sounds[5]; music.timerS = sounds[6]; music.TNTS = sounds[7];
		music.winS = sounds[8]; music.lavaS = sounds[9]; music.crackS = sounds[10];
		return music;
	}

	public static Timer Splash()
	{
		Audio();
		return new GameObject("Timer").AddComponent<Timer>();
	}

	// A GUI object whose children carry GUITextures, tagged in the order given
	public static Transform Gui(params string[] tags)
	{
		GameObject gui = new GameObject("GUI");
		foreach (string tag in tags)
			Tagged(tag, gui.transform).AddComponent<GUITexture>();
		return gui.transform;
	}

	public static MainMenu MainMenu()
	{
		MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		menu.guiObj = Gui("guiSettings", "guiPlay", "guiSurvival");
		return menu;
	}

	public static void Tap(Vector2 position)
	{
		Host.touches.Add(new Touch { position = position, phase = TouchPhase.Began });
	}

	public static Vector2 Middle(Rect r)
	{
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}
}

public static class Program
{
	static string level;

	static void Frame()
	{
		Host.Frame(1f / 30);
		if (Application.loadedLevelName != level)
			Console.WriteLine("level: " + (level = Application.loadedLevelName));
	}

	public static void Main()
	{
		Host.onPlay = source => Console.WriteLine("sound: " + source.tag + (source.clip == null ? "" : " (" + source.clip.name + ")"));
		Console.WriteLine("level: " + (level = Application.loadedLevelName));
		Scenes.Splash();
		while (level == "Splash")
			Frame();

		Transform gui = Scenes.MainMenu().guiObj;
		Frame();
		for (int i = 0; i < gui.GetChildCount(); i++)
			if (gui.GetChild(i).tag == "guiPlay")
				Scenes.Tap(Scenes.Middle(gui.GetChild(i).guiTexture.pixelInset));
		Frame();
	}
}
