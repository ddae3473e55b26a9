// Stand-in for the Unity engine (namespace UnityEngine), which hosts the game's scripts and is not
// on this machine: only the members that the scripts, the example and the tests call. Objects live
// in memory; whoever plays Unity's part sets the screen and the frame time and sends the messages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj) {
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if (go != null)
				GameObject.scene.Remove(go);
		}

		public static implicit operator bool(Object obj) {
			return obj != null && !obj.destroyed;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The newest active object of that name, or null.
		/// </summary>
		public static GameObject Find(string name) {
			return scene.LastOrDefault(go => go.activeSelf && go.name == name);
		}

		/// <summary>
		/// Switching an object on sends it OnEnable, as Unity does.
		/// </summary>
		public void SetActive(bool value) {
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling)
				SendMessage("OnEnable");
		}

		/// <summary>
		/// Calls the named method, public or not, on each component that has it.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component {
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public void Rotate(float x, float y, float z) {
			eulerAngles = new Vector3((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Vector4 {
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ", " + w + ")";
		}
	}

	public static class Screen {
		public static int width;
		public static int height;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class PlayerPrefs {
		private static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public static float GetFloat(string key) {
			float value;
			return floats.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetFloat(string key, float value) {
			floats[key] = value;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Component {
		public float volume = 1;
	}

	public class Texture : Object {
	}

	public class TextAsset : Object {
		public string text;
	}

	public class Material : Object {
		private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void SetTexture(string propertyName, Texture texture) {
			textures[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName) {
			Texture texture;
			return textures.TryGetValue(propertyName, out texture) ? texture : null;
		}
	}

	/// <summary>
	/// Loads from the Resources folder beside the program: a text file as a TextAsset, an image as a
	/// Texture named by its path, a prefab as a GameObject with the component that the file names.
	/// </summary>
	public static class Resources {
		public static Object Load(string path) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null)
				return null;
			switch (Path.GetExtension(file)) {
			case ".txt":
				return new TextAsset { name = path, text = File.ReadAllText(file) };
			case ".prefab":
				GameObject prefab = new GameObject(path);
				GameObject.scene.Remove(prefab);
				prefab.AddComponent(Type.GetType(File.ReadAllText(file).Trim()));
				return prefab;
			default:
				return new Texture { name = path };
			}
		}
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>
		/// Loads no scene: it records the level and says so.
		/// </summary>
		public static void LoadLevel(int index) {
			loadedLevel = index;
			Console.WriteLine("Application.LoadLevel(" + index + ")");
		}
	}
}
