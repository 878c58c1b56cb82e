// A plain stand-in for the Unity engine, not the engine: objects, components, the scene and
// messages, written from what the scripts in src/ call and what a host needs to run them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Copies a GameObject with its components and their field values into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			foreach (var component in source.components.Skip(1))
				copy.components.Add(component.CopyTo(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			return copy;
		}

		/// <summary>Takes a GameObject out of the scene.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
				GameObject.scene.Remove(gameObject);
		}

		/// <summary>Every component of type T on the active objects of the scene.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public bool activeSelf => active;

		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) => scene.Find(g => g.active && g.name == name);

		/// <summary>Calls the method of that name, public or not, on each component; an inactive object gets no message.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!active)
				return;
			foreach (var component in components.ToArray()) {
				var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null)
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component CopyTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Application
	{
		static readonly List<string> levels = new List<string>();

		public static int loadedLevel;
		public static string loadedLevelName;
		public static bool quitRequested;

		/// <summary>Records the level, numbered in the order levels are first loaded, and empties the scene.</summary>
		public static void LoadLevel(string name)
		{
			if (!levels.Contains(name))
				levels.Add(name);
			loadedLevel = levels.IndexOf(name);
			loadedLevelName = name;
			GameObject.scene.Clear();
		}

		public static void LoadLevel(int index) => LoadLevel(levels[index]);

		public static void Quit() => quitRequested = true;
	}

	/// <summary>The inspector's heading and text box size: nothing to show here.</summary>
	public class HeaderAttribute : System.Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class MultilineAttribute : System.Attribute
	{
		public MultilineAttribute(int lines) { }
	}
}
