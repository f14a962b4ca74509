// Stands in for the Unity engine: its static services. The engine's own news (a scene loaded, a URL
// opened, the achievements view shown) goes to standard output; Debug.Log and print go to standard
// error, as the player log. No sign-in service is rebuilt: the local user starts signed out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => Engine.FrameStep * timeScale;
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();
		public static float value => (float)source.NextDouble();
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) => source.Next(min, max);
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Physics
	{
		/// <summary>The nearest active object whose enabled Collider covers the ray's screen point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			var hit = Engine.Live.Where(o => o.GetComponent<Collider>() is Collider c && c.enabled && Covers(o.transform, ray.origin))
				.OrderBy(o => o.transform.position.z).FirstOrDefault();
			hitInfo = new RaycastHit { transform = hit?.transform };
			return hit != null;
		}

		static bool Covers(Transform t, Vector3 point) =>
			Math.Abs(point.x - t.position.x) <= t.localScale.x / 2 && Math.Abs(point.y - t.position.y) <= t.localScale.y / 2;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		/// <summary>0 when unset.</summary>
		public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();

		/// <summary>Reads "key=value" lines, as Save writes them, when the file exists.</summary>
		public static void Load(string path)
		{
			if (!File.Exists(path)) return;
			foreach (var line in File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2))
				values[line[0]] = int.Parse(line[1]);
		}

		public static void Save(string path) => File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		public static void OpenURL(string url) => Console.WriteLine("URL opened: " + url);
	}

	public class LocalUser
	{
		public bool authenticated { get; internal set; }
	}

	public static class Social
	{
		public static LocalUser localUser { get; internal set; } = new LocalUser();
		public static void ShowAchievementsUI() => Console.WriteLine("Achievements view shown");
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}
}
