// Stands in for the Unity engine: the host side, which Unity itself would be. It loads scenes from
// builders that the host registers (no scene files exist), runs frames in a fixed step and takes
// the input, clicks and collisions that a device and the physics engine would give.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds of a frame at Time.timeScale 1.</summary>
		public const float FrameStep = 0.02f;

		internal class Repeat
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double at;
			internal float rate;
		}

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<(GameObject, GameObject)> collisions = new List<(GameObject, GameObject)>();
		static readonly List<Vector2> clicks = new List<Vector2>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Repeat> invokes = new List<Repeat>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static string pendingLevel;
		internal static bool loading;
		internal static double time;
		static int frame;

		/// <summary>Every object of the loaded scene, hidden ones too, in the order they were made.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;
		internal static IEnumerable<GameObject> Live => objects.Where(o => !o.destroyed && o.activeInHierarchy);

		/// <summary>Begins a fresh world: no objects, no saved prefs, signed out, time at 0 and scale 1.</summary>
		public static void Reset()
		{
			objects.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); collisions.Clear(); clicks.Clear();
			Input.keys.Clear(); Input.touches.Clear();
			PlayerPrefs.DeleteAll();
			Social.localUser = new LocalUser();
			Application.loadedLevelName = "";
			pendingLevel = null;
			Time.timeScale = 1;
			time = frame = 0;
		}

		public static void Register(string scene, Action build) => builders[scene] = build;

		/// <summary>A GameObject kept out of the scene, for Instantiate.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, true);

		public static void SignIn() => Social.localUser.authenticated = true;

		/// <summary>The key is down in the next frame.</summary>
		public static void Press(KeyCode key) => Input.keys.Add(key);

		/// <summary>The touch is in the next frame.</summary>
		public static void Touch(Vector2 position, TouchPhase phase) => Input.touches.Add(new Touch { position = position, phase = phase });

		/// <summary>In the next frame the object under the point gets OnMouseDown.</summary>
		public static void Click(Vector2 position) => clicks.Add(position);

		/// <summary>In the next frame the two collide, if both are active and have an enabled Collider.</summary>
		public static void Collide(GameObject a, GameObject b) => collisions.Add((a, b));

		/// <summary>Loads a scene now: every object not kept by DontDestroyOnLoad goes, the builder makes the new ones, then they wake.</summary>
		public static void Load(string scene)
		{
			if (!builders.TryGetValue(scene, out var build))
			{
				Debug.Log("Level '" + scene + "' couldn't be loaded: no builder is registered for it");
				return;
			}
			foreach (var o in objects.Where(o => !Root(o).kept).ToList()) Remove(o);
			Application.loadedLevelName = scene;
			loading = true;
			try { build(); }
			finally { loading = false; }
			foreach (var o in objects.Where(o => o.transform.parent == null).ToList()) o.Wake();
			Flush();
			Console.WriteLine("Scene loaded: " + scene);
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameStep); i > 0; i--) Step();
		}

		/// <summary>One frame, in the order Unity runs one.</summary>
		public static void Step()
		{
			frame++;
			time += Time.deltaTime;
			foreach (var point in clicks)
				if (Physics.Raycast(new Ray(point, new Vector3(0, 0, 1)), out var hit))
					hit.transform.gameObject.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			clicks.Clear();
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			Send("FixedUpdate");
			foreach (var (a, b) in collisions.ToList())
				if (Touching(a) && Touching(b))
				{
					Collision(a, b);
					Collision(b, a);
				}
			collisions.Clear();
			Send("Update");
			foreach (var r in routines.ToList().Where(r => !r.dead && r.frame < frame && r.at <= time + 1e-6))
				Resume(r);
			foreach (var i in invokes.ToList().Where(i => i.at <= time + 1e-6))
			{
				i.at += i.rate;
				if (Alive(i.owner)) Call(i.owner, i.method);
			}
			Send("LateUpdate");
			foreach (var audio in objects.SelectMany(o => o.components).OfType<AudioSource>().Where(a => a.isPlaying))
				audio.samples += 44100.0 * Time.deltaTime * audio.pitch;
			Flush();
			Input.keys.Clear();
			Input.touches.Clear();
			if (pendingLevel != null)
			{
				var scene = pendingLevel;
				pendingLevel = null;
				Load(scene);
			}
		}

		/// <summary>Runs a coroutine up to its next yield; WaitForSeconds counts scaled time, and any other yield resumes on a later frame.</summary>
		internal static void Resume(Coroutine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Report(r.owner, e); more = false; }
			r.dead |= !more;
			r.frame = frame;
			r.at = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
		}

		/// <summary>Calls a method of the behaviour by name, private ones too; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour b, string name, object argument = null)
		{
			var method = Method(b.GetType(), name);
			if (method == null) return;
			object result;
			try { result = method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument }); }
			catch (TargetInvocationException e) { Report(b, e.InnerException); return; }
			if (result is IEnumerator routine) b.StartCoroutine(routine);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		/// <summary>A script's exception is written to the log and the frame goes on.</summary>
		static void Report(MonoBehaviour b, Exception e) => Debug.Log(e.GetType().Name + " in " + b.GetType().Name + ": " + e.Message);

		static bool Alive(MonoBehaviour b) => b && b.enabled && b.gameObject && b.gameObject.activeInHierarchy;

		static IEnumerable<MonoBehaviour> Behaviours() =>
			objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(Alive);

		static void Send(string message)
		{
			foreach (var b in Behaviours().Where(b => b.started))
				Call(b, message);
		}

		static bool Touching(GameObject o) => o && o.activeInHierarchy && o.GetComponent<Collider>() is Collider c && c.enabled;

		static void Collision(GameObject self, GameObject other)
		{
			foreach (var b in self.components.OfType<MonoBehaviour>().Where(Alive).ToList())
				Call(b, "OnCollisionEnter", new Collision { gameObject = other, collider = other.GetComponent<Collider>() });
		}

		static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);

		/// <summary>Carries out the frame's pending destroys.</summary>
		static void Flush()
		{
			foreach (var obj in doomed.ToList())
			{
				if (obj is GameObject go) Remove(go);
				else if (obj is Component c && !c.destroyed)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					routines.ForEach(r => r.dead |= r.owner == c);
				}
			}
			doomed.Clear();
			routines.RemoveAll(r => r.dead || !r.owner);
			invokes.RemoveAll(i => !i.owner);
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			go.destroyed = true;
			objects.Remove(go);
			go.transform.parent = null;
			foreach (var c in go.components) c.destroyed = true;
			foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
			routines.ForEach(r => r.dead |= r.owner.gameObject == go);
		}
	}
}
