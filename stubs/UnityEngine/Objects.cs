// A plain stand-in for the Unity engine, not Unity: objects, components and transforms as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !obj.destroyed)
				Host.destroys.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.persistent = true;
		}

		// Copies a GameObject with its children and its components' field values; references inside the copied hierarchy point at the copy
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			// Only a GameObject can be copied, since anything else fails this cast, and the copy
			// keeps the original's name; Unity also takes a component and returns its copy, and
			// adds "(Clone)" to the name.
			GameObject copy = ((GameObject)original).Copy(map, null);
			foreach (Object o in map.Values)
			{
				Component c = o as Component;
				if (c == null)
					continue;
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
					{
						Object value = f.GetValue(c) as Object;
						if (!ReferenceEquals(value, null) && map.TryGetValue(value, out Object mapped))
							f.SetValue(c, mapped);
					}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// As in Unity, a destroyed object equals null
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other) || other == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool persistent, prefab;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T AddComponent<T>() where T : Component
		{
			return (T)Add((Component)Activator.CreateInstance(typeof(T)));
		}

		Component Add(Component c)
		{
			c.owner = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		// A live object of the loaded scene: prefabs and destroyed objects are not found
		public static GameObject FindGameObjectWithTag(string tag)
		{
			// Any tag gives the first match or null in this stub, unlike Unity, which throws for a
			// tag that is not defined.
			return Host.scene.FirstOrDefault(go => go.tag == tag);
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			// Only a Renderer with a new white Material is added, unlike Unity, whose primitive
			// also gets a mesh and a matching collider.
			go.AddComponent<Renderer>().material = new Material();
			return go;
		}

		internal bool InScene
		{
			get { return !destroyed && !prefab && (transform.parent == null || transform.parent.gameObject.InScene); }
		}

		internal GameObject Copy(Dictionary<Object, Object> map, Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.components.Clear();
			map[this] = copy;
			foreach (Component c in components)
			{
				Component cc = c.Clone();
				map[c] = copy.Add(cc);
			}
			copy.transform.children = new List<Transform>();
			copy.transform.parent = parent;
			foreach (Transform child in transform.children)
				child.gameObject.Copy(map, copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Renderer renderer { get { return owner.renderer; } }
		public AudioSource audio { get { return owner.audio; } }
		public Collider collider { get { return owner.collider; } }
		public Camera camera { get { return owner.camera; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		internal virtual Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Clone()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Clone();
			copy.started = false;
			return copy;
		}

		// Runs at once up to its first yield, then on in the frames that follow
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Resume(new Host.Coroutine { owner = this, routine = routine });
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field with no link to the parent, so children stay put when their parent moves,
		/// turns or scales, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Transform GetChild(int index) { return children[index]; }
		public int GetChildCount() { return children.Count; }

		// Along and about its own axes
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }

		public void LookAt(Transform target)
		{
			Vector3 forward = target.position - position;
			if (forward.magnitude > 0)
				rotation = Quaternion.LookRotation(forward);
		}

		internal override Component Clone()
		{
			Transform copy = (Transform)base.Clone();
			copy.parentTransform = null;
			return copy;
		}
	}
}
