using System.Linq;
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

	protected static readonly string[] hudTags = { "leftArrow", "rightArrow", "upArrow", "downArrow", "bridge", "rock", "death", "tnt", "zoomIn", "zoomOut", "passElement", "guiBackground", "pause", "popUp", "blackout", "guiPlay", "lvlSelect", "pauseTxt", "reload", "minSave", "failTxt", "winTxt", "lArrowNo", "rArrowNo", "uArrowNo", "dArrowNo", "bridgeNo", "rockNo", "tntNo", "Player", "Respawn" };

	protected static GameObject Box(string tag, Vector3 position, bool trigger = false)
	{
		GameObject go = Scenes.Tagged(tag);
		go.transform.position = position;
		go.AddComponent<Collider>().isTrigger = trigger;
		go.AddComponent<Renderer>();
		return go;
	}

	protected static T Creature<T>(Vector3 position, Quaternion rotation) where T : MonoBehaviour
	{
		GameObject go = Box("creature", position);
		go.transform.rotation = rotation;
		return Art(go.AddComponent<T>());
	}

	protected static GameObject Prefab<T>(string name) where T : MonoBehaviour
	{
		GameObject go = Creature<T>(Vector3.zero, Quaternion.identity).gameObject;
		go.name = name;
		return Host.MakePrefab(go);
	}

	protected static GameObject Hidden(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		go.AddComponent<Renderer>().enabled = false;
		return go;
	}

	protected static LvlSpawn Spawner(params int[] order)
	{
		GameObject go = Scenes.Tagged("soon");
		go.transform.position = new Vector3(3, 2, 0);
		LvlSpawn spawn = Art(go.AddComponent<LvlSpawn>());
		spawn.creatureOrder = order;
		spawn.rightCreature = Prefab<RotateRightCreature>("right");
		spawn.leftCreature = Prefab<RotateLeftCreature>("left");
		spawn.backCreature = Prefab<ReverseCreature>("back");
		spawn.up = Hidden("up", Vector3.zero);
		spawn.right = Hidden("right", Vector3.zero);
		spawn.down = Hidden("down", Vector3.zero);
		spawn.left = Hidden("left", Vector3.zero);
		spawn.countdown = new GameObject("countdown").AddComponent<GUITexture>();
		return spawn;
	}

	// A level as the game's holds it: the main camera with ZoomAS and its GUI, the GameController, the spawner, the pan bounds, a TNT
	protected static ZoomAS Hud(string level, out Transform gui)
	{
		Audio();
		Load(level);
		GameObject cam = Scenes.Tagged("MainCamera");
		cam.transform.position = new Vector3(0, 0, -10);
		ZoomAS hud = Art(cam.AddComponent<ZoomAS>());
		hud.cam = cam.AddComponent<Camera>();
		hud.guiObj = gui = Scenes.Gui(hudTags);
		foreach (var f in typeof(ZoomAS).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.StartsWith("p")))
		{
			GameObject prefab = Box("Untagged", Vector3.zero);
			prefab.name = f.Name;
			f.SetValue(hud, Host.MakePrefab(prefab));
		}
		hud.TNTObject = new GameObject("TNT");
		Scenes.Tagged("GameController").AddComponent<EndLevel>();
		Spawner(1, 1, 1);
		Scenes.Tagged("xyMin").transform.position = new Vector3(-2, -2, 0);
		Scenes.Tagged("xyMax").transform.position = new Vector3(2, 2, 0);
		Host.Frame(Step);
		return hud;
	}

	protected static EndLevel End()
	{
		return GameObject.FindGameObjectWithTag("GameController").GetComponent<EndLevel>();
	}

	// A tap on the screen where the main camera shows the world point
	protected static void TapAt(Vector3 world)
	{
		Camera cam = Camera.main;
		Vector3 d = world - cam.transform.position;
		Scenes.Tap(new Vector2((d.x / (cam.orthographicSize * Screen.width / Screen.height) + 1) * Screen.width / 2, (d.y / cam.orthographicSize + 1) * Screen.height / 2));
		Host.Frame(Step);
	}
}
