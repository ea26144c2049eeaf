// Stand-in for the Unity engine: its objects, components and scripts, plainly, with only the members
// that src/ and the host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		// Copies a GameObject with its children and their components into the running level; a field that
		// points inside the original points at its copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<object, object>();
			GameObject copy = Copy((GameObject)original, map);
			foreach (Component from in map.Keys.OfType<Component>()) {
				foreach (var field in from.GetType().GetFields()) {
					field.SetValue(map[from], Map(field.GetValue(from), map));
				}
			}
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		static GameObject Copy(GameObject from, Dictionary<object, object> map) {
			GameObject go = new GameObject(from.name);
			go.SetActive(from.activeSelf);
			map[from] = go;
			map[from.transform] = go.transform;
			foreach (Component c in from.components.Skip(1)) {
				map[c] = go.AddComponent(c.GetType());
			}
			foreach (Transform child in from.transform.children) {
				Copy(child.gameObject, map).transform.parent = go.transform;
			}
			return go;
		}
		static object Map(object value, Dictionary<object, object> map) {
			if (value is Material m) {
				return new Material { color = m.color, mainTexture = m.mainTexture };
			}
			if (value is Array a) {
				Array b = (Array)a.Clone();
				for (int index = 0; index < b.Length; index += 1) {
					b.SetValue(Map(b.GetValue(index), map), index);
				}
				return b;
			}
			return value != null && map.TryGetValue(value, out object copy) ? copy : value;
		}
		// The object goes with its children at the end of the frame, or once the delay is over.
		public static void Destroy(Object obj, float t = 0) {
			// Only a GameObject can be destroyed here, unlike Unity, which can also destroy a
			// single component.
			Host.destroys.Add(((GameObject)obj, Host.frame + Host.Frames(t)));
		}
	}

	public class GameObject : Object {
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.roots.Add(this);
		}
		public static GameObject Find(string name) {
			return Host.Objects().Find(go => go.name == name && go.activeInHierarchy);
		}
		public void SetActive(bool value) {
			// Changing the active state calls no OnEnable or OnDisable here, as Unity would.
			activeSelf = value;
		}
		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}
		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}
		public Component GetComponentInChildren(Type type) {
			return Host.Tree(this).Where(go => go.activeInHierarchy).Select(go => go.GetComponent(type)).FirstOrDefault(c => c != null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.GetComponent(typeof(Renderer)) as Renderer;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform>();
		Transform up;
		public Transform parent {
			get => up;
			set {
				if (up != null) up.children.Remove(this); else Host.roots.Remove(gameObject);
				up = value;
				if (up != null) up.children.Add(this); else Host.roots.Add(gameObject);
			}
		}
		public Vector3 position {
			// Positions add up parent offsets only, ignoring parent rotation and scale, unlike
			// Unity.
			get => up == null ? localPosition : up.position + localPosition;
			set => localPosition = up == null ? value : value - up.position;
		}
		public void Translate(float x, float y, float z) {
			position += new Vector3(x, y, z);
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
		public void Invoke(string methodName, float time) {
			Host.invokes.Add((this, methodName, Host.frame + Host.Frames(time)));
		}
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Collider2D : Component {
		public Vector3 size = new Vector3(1, 1, 0);
	}

	public class Camera : Component {
		public float orthographicSize = 5;
		/// <summary>
		/// The main camera here is the active object named Main Camera, while Unity picks it by the
		/// MainCamera tag.
		/// </summary>
		public static Camera main => GameObject.Find("Main Camera")?.GetComponent(typeof(Camera)) as Camera;
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float unit = orthographicSize * 2 / Screen.height;
			return transform.position + new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p) {
			float unit = orthographicSize * 2 / Screen.height;
			Vector3 d = p - transform.position;
			return new Vector3(d.x / unit + Screen.width / 2f, d.y / unit + Screen.height / 2f, d.z);
		}
	}

	public class AudioSource : Component {
		public void Play() {
			Console.WriteLine("sound: " + name);
		}
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			if (clip != null) Console.WriteLine("sound: " + clip.name);
		}
	}

	public class AudioClip : Object {
	}

	public class Texture2D : Object {
	}

	public class Material : Object {
		public Color color = new Color(1, 1, 1, 1);
		public Texture2D mainTexture;
	}
}
