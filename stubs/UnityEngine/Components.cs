// A plain stand-in for the Unity engine, not Unity: the components, assets and GUI calls the game's scripts use. Art and sound are blank.
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		internal Renderer owner;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material given;

		// As in Unity, the first read after a material is set gives this renderer its own copy; later reads give that copy
		public Material material
		{
			get
			{
				if (given != null && given.owner != this)
					given = new Material { name = given.name, color = given.color, owner = this };
				return given;
			}
			set { given = value; }
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			if (Host.onPlay != null)
				Host.onPlay(this);
		}

		public void Stop() { isPlaying = false; }
	}

	// An axis-aligned box at its object's position, sized by its localScale
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal Vector3 Min { get { return transform.position - Half; } }
		internal Vector3 Max { get { return transform.position + Half; } }
		Vector3 Half
		{
			get
			{
				Vector3 s = transform.localScale;
				return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)) * 0.5f;
			}
		}
	}

	public class SphereCollider : Collider { }

	public class Collision { }

	public enum PrimitiveType { Sphere }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		// The scripts zero the GUITexture's position and scale, so only pixelInset counts; enabled or not, as in Unity
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	// An orthographic camera at its transform
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float nearClipPlane = 0.3f;

		public static Camera main
		{
			get
			{
				GameObject go = Host.scene.FirstOrDefault(o => o.tag == "MainCamera" && o.camera != null && o.camera.enabled);
				return go == null ? null : go.camera;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.rotation * Vector3.forward);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Quaternion r = transform.rotation;
			float x = (position.x / Screen.width * 2 - 1) * orthographicSize * Screen.width / Screen.height;
			float y = (position.y / Screen.height * 2 - 1) * orthographicSize;
			return transform.position + r * new Vector3(x, y, position.z);
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		static GUISkin current;
		internal static GUISkin defaultSkin = new GUISkin();

		// Null gives the default skin back, as in Unity
		public static GUISkin skin
		{
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		// The labels drawn in the current frame are kept in Host.labels
		public static void Label(Rect position, string text)
		{
			Host.labels.Add(text);
		}
	}
}
