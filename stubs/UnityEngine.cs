// A plain stand-in of the Unity engine, not the engine: only the members that src/ calls, plus
// Engine, which plays the engine's part (scene loading and the frame loop) for the example and tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> live = new List<GameObject>();
		internal static List<MonoBehaviour> added = new List<MonoBehaviour>();

		// Sets a serialized field, as loading a scene does before Awake.
		public static void SetField(Component component, string field, object value)
		{
			component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
		}

		// One frame: Awake then Start on the components added since the last frame, then Update on every live one.
		public static void RunFrame()
		{
			MonoBehaviour[] fresh = added.ToArray();
			added.Clear();
			foreach (MonoBehaviour c in fresh) Call(c, "Awake");
			foreach (MonoBehaviour c in fresh) Call(c, "Start");
			foreach (GameObject obj in live.ToArray())
				foreach (MonoBehaviour c in obj.components.OfType<MonoBehaviour>().ToArray())
					if (live.Contains(obj) && !added.Contains(c)) Call(c, "Update");
		}

		static void Call(MonoBehaviour c, string message)
		{
			MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Object
	{
		public HideFlags hideFlags;

		public static void Destroy(Object obj)
		{
			// Removes a GameObject from the live list at once, and a component passed here is
			// ignored. Unity destroys either, after the current frame.
			Engine.live.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string name;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			// Unity runs Awake inside AddComponent. Here it waits for the next RunFrame, so fields
			// set in between are in place first.
			if (component is MonoBehaviour behaviour) Engine.added.Add(behaviour);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.live.Find(obj => obj.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public class Camera : Component
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float depth;
		public float fieldOfView;
		public float farClipPlane;
		public float nearClipPlane;
		public int cullingMask;
		public DepthTextureMode depthTextureMode;
		public Color backgroundColor;
		public RenderingPath renderingPath;
		public CameraClearFlags clearFlags;
		public bool useOcclusionCulling;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color black => new Color { a = 1 };
	}

	public enum DepthTextureMode { None }
	public enum RenderingPath { VertexLit }
	public enum CameraClearFlags { SolidColor }
	public enum HideFlags { NotEditable }

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			// The change takes effect at once and fullscreen is ignored. Unity applies a
			// resolution change when the current frame ends.
			Screen.width = width;
			Screen.height = height;
		}
	}

	public class TextAsset : Object
	{
		public string text { get; }

		public TextAsset(string text) { this.text = text; }
	}

	public static class Resources
	{
		// A file under the program's Resources/ folder, named by its path without the extension.
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return file == null ? null : new TextAsset(File.ReadAllText(file));
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// The values are kept only in memory for this process, while Unity writes PlayerPrefs to
		/// disk.
		/// </summary>
		static Dictionary<string, string> strings = new Dictionary<string, string>();

		public static string GetString(string key) => strings.TryGetValue(key, out string value) ? value : "";

		public static void SetString(string key, string value) { strings[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum SystemLanguage { English, Japanese, Unknown }

	public static class Application
	{
		/// <summary>
		/// Only ja and en are mapped, and any other culture gives Unknown. Unity reports that
		/// language instead, such as French.
		/// </summary>
		public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch
		{
			"ja" => SystemLanguage.Japanese,
			"en" => SystemLanguage.English,
			_ => SystemLanguage.Unknown,
		};

		public static string version => Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}
}
