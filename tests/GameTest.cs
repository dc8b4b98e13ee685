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

	// The persistent audio object, laid out once as the Splash scene does
	protected static MusicSFX Audio()
	{
		GameObject audio = GameObject.FindGameObjectWithTag("audio");
		return audio == null ? Scenes.Audio() : audio.GetComponent<MusicSFX>();
	}

	// The persistent audio object, then a script whose GUI object (areaObj or guiObj) holds GUITextures tagged in order, some hidden at first
	protected static Transform Menu<T>(string[] tags, params string[] hidden) where T : MonoBehaviour
	{
		Audio();
		Transform gui = Scenes.Gui(tags);
		foreach (string tag in hidden)
			Button(gui, tag).enabled = false;
		T menu = Art(new GameObject(typeof(T).Name).AddComponent<T>());
		(typeof(T).GetField("areaObj") ?? typeof(T).GetField("guiObj")).SetValue(menu, gui);
		Host.Frame(Step);
		return gui;
	}

	// Blank placeholder art in every public Texture and Material field, named after the field
	protected static T Art<T>(T script) where T : MonoBehaviour
	{
		foreach (var f in typeof(T).GetFields())
			if (f.FieldType == typeof(Texture) || f.FieldType == typeof(Material))
			{
				Object art = f.FieldType == typeof(Texture) ? new Texture() : new Material();
				art.name = f.Name;
				f.SetValue(script, art);
			}
		return script;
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
