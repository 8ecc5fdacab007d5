// Stand-in for the Unity engine (old Unity 3 API), which can't run here: it holds only what the
// scripts in src/ and the example call, draws nothing, and example/ plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		bool destroyed;
		
		// False for null and for a destroyed object, as in the engine.
		public static implicit operator bool (Object obj) { return (object)obj != null && !obj.destroyed; }
		
		public static void Destroy (Object obj) {
			// The object counts as destroyed at once, and a GameObject leaves Find's list at once.
			// Unity instead defers destruction until after the current frame's update. A destroyed
			// component also stays in its GameObject's component list here, so GetComponent still
			// returns it.
			obj.destroyed = true;
			GameObject.all.Remove(obj as GameObject);
		}
	}
	
	public class Texture : Object {}
	
	public class Component : Object {
		public GameObject gameObject;
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent (string type) { return gameObject.GetComponent(type); }
	}
	
	public class MonoBehaviour : Component {}
	public class GUITexture : Component { public Rect pixelInset; public Texture texture; }
	public class GUIText : Component { public Vector2 pixelOffset; }
	
	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
	}
	
	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		List<Component> components = new List<Component>();
		bool isActive = true;
		public Transform transform;
		
		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}
		
		// Inactive objects are not found.
		public static GameObject Find (string name) { return all.FirstOrDefault(go => go.isActive && go.name == name); }
		
		// Turning an object active sends it OnEnable.
		public bool active {
			get { return isActive; }
			set {
				bool enabling = value && !isActive;
				isActive = value;
				if (enabling) SendMessage("OnEnable");
			}
		}
		
		public void SetActiveRecursively (bool state) {
			active = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}
		
		public void SendMessage (string methodName, object value = null) {
			// A message that no component handles does nothing here. By default, Unity's
			// SendMessage logs an error when no receiver is found.
			foreach (Component c in components.ToArray()) Call(c, methodName, value);
		}
		
		static void Call (Component c, string methodName, object value) {
			MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
		}
		
		public Component GetComponent (Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component GetComponent (string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }
		
		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			Call(c, "Awake", null);
			if (isActive) Call(c, "OnEnable", null);
			return c;
		}
	}
	
	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString () { return string.Format("({0}, {1}, {2}, {3})", x, y, width, height); }
	}
	
	public struct Vector2 {
		public float x, y;
		public override string ToString () { return string.Format("({0}, {1})", x, y); }
	}
	
	public struct Resolution { public int width, height; }
	
	public static class Screen {
		public static int width, height;
		public static Resolution currentResolution;
		public static bool fullScreen;
	}
	
	public static class Application {
		public static event Action quitting;
		
		// Only raises quitting; the process goes on.
		public static void Quit () { if (quitting != null) quitting(); }
	}
	
	public static class Resources {
		// A Texture named after the path's last part when Resources/<path>.png lies beside the program, else null.
		public static Object Load (string path) {
			bool found = File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"));
			return found ? new Texture { name = Path.GetFileName(path) } : null;
		}
	}
	
	// Kept as key<TAB>value lines in PlayerPrefs.txt beside the program.
	public static class PlayerPrefs {
		static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		
		static Dictionary<string, string> Read () {
			if (!File.Exists(file)) return new Dictionary<string, string>();
			return File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]);
		}
		
		public static bool HasKey (string key) { return Read().ContainsKey(key); }
		public static string GetString (string key) { string value; return Read().TryGetValue(key, out value) ? value : ""; }
		
		public static void SetString (string key, string value) {
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			// Every set is written to the file at once. Unity keeps changes in memory until
			// PlayerPrefs.Save is called or the application quits.
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}
		
		public static void DeleteAll () { File.Delete(file); }
	}
}
