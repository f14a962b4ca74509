// Stands in for the Unity engine: objects, game objects and the behaviours that scripts derive from.
// Only what the scripts of src/ and the host side use; the frame loop that drives them is Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Carried out at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		/// <summary>An active clone, named "&lt;name&gt;(Clone)", with copies of all components; it wakes at once.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in source.components.Where(c => !(c is Transform)))
				copy.Attach(c.Copy());
			copy.Wake();
			return original is GameObject ? (T)(Object)copy : (T)(Object)copy.GetComponent(original.GetType());
		}

		public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, prefab;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		/// <summary>A new object in the loaded scene.</summary>
		public GameObject(string name) : this(name, false) { }

		/// <summary>A prefab is kept out of the scene: it gets no messages and Find doesn't see it.</summary>
		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			this.prefab = prefab;
			transform = (Transform)Attach(new Transform());
			if (!prefab) Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Hiding stops the coroutines of everything it holds; a first showing wakes it.</summary>
		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			if (value) Wake();
			else Engine.routines.ForEach(r => r.dead |= !r.owner.gameObject.activeInHierarchy);
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = Attach((Component)Activator.CreateInstance(type));
			Wake();
			return c;
		}

		/// <summary>Calls the method on every behaviour of an active object; one that returns IEnumerator runs as a coroutine.</summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, methodName);
		}

		public static GameObject Find(string name) => Engine.Live.FirstOrDefault(o => o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.Live.FirstOrDefault(o => o.tag == tag);

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>Awake, once, for the behaviours of this object and all it holds that are now active in the scene;
		/// while a scene is built, not before the builder is done.</summary>
		internal void Wake()
		{
			if (prefab || destroyed || Engine.loading || !activeInHierarchy) return;
			foreach (var b in components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
			{
				b.awoken = true;
				Engine.Call(b, "Awake");
			}
			foreach (var child in transform.children.ToList())
				child.gameObject.Wake();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Copy()
		{
			var c = (MonoBehaviour)base.Copy();
			c.awoken = c.started = false;
			return c;
		}

		/// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var r = new Coroutine { owner = this, body = routine };
			Engine.routines.Add(r);
			Engine.Resume(r);
			return r;
		}

		public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Repeat { owner = this, method = methodName, at = Engine.time + time, rate = repeatRate });

		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>A started coroutine: its owner, its body and when it resumes.</summary>
	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal double at;
		internal int frame;
		internal bool dead;
	}
}
