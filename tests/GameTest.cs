using UnityEngine;
using Xunit;

// The stand-in's state is static, as Unity's is: one test at a time, each from an empty scene and empty PlayerPrefs
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected const float Step = 1f / 30;

	protected GameTest()
	{
		Host.Reset();
	}

	protected static void Frames(float seconds)
	{
		for (float t = 0; t < seconds - Step / 2; t += Step)
			Host.Frame(Step);
	}

	protected static void Tap(GUITexture button)
	{
		Scenes.Tap(Scenes.Middle(button.pixelInset));
		Host.Frame(Step);
	}

	protected static void Swipe(float dx, float dy = 0)
	{
		Host.touches.Add(new Touch { position = new Vector2(400 + dx, 240 + dy), deltaPosition = new Vector2(dx, dy), phase = TouchPhase.Moved });
		Host.Frame(Step);
	}

	protected static GUITexture Button(Transform gui, string tag)
	{
		for (int i = 0; i < gui.GetChildCount(); i++)
			if (gui.GetChild(i).tag == tag)
				return gui.GetChild(i).guiTexture;
		return null;
	}

	protected static AudioSource Sound(string tag)
	{
		return GameObject.FindGameObjectWithTag(tag).audio;
	}

	// Loads a level as the game does, so that its scripts read its name
	protected static void Load(string level)
	{
		Application.LoadLevel(level);
		Host.Frame(0);
	}
}
