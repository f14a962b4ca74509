// Stands in for the Unity engine: its built-in components. Nothing is rendered, simulated or played:
// each component keeps what it is told, so that the scripts run and their results can be read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 eulerAngles => rotation.eulerAngles;

		/// <summary>Turns about its own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f);

		/// <summary>The active, enabled camera on an object tagged "MainCamera".</summary>
		public static Camera main => Engine.Live.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

		/// <summary>A plain mapping: screen x, y are world x, y, looking along z.</summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
	}

	/// <summary>No animation data exists: it keeps the clip last played ("default" for Play()).</summary>
	public class Animation : Behaviour
	{
		public string lastClip;
		public bool Play() => Play("default");
		public bool Play(string animation) { lastClip = animation; return true; }
		public void CrossFade(string animation, float fadeLength) => lastClip = animation;
	}

	/// <summary>No sound: an enabled source plays and counts 44,100 samples a second of game time, times pitch.</summary>
	public class AudioSource : Behaviour
	{
		internal bool stopped;
		internal double samples;
		public float pitch = 1;
		public bool isPlaying => enabled && !stopped && gameObject.activeInHierarchy;
		public int timeSamples => (int)samples;
		public void Play() { stopped = false; samples = 0; }
		public void Stop() { stopped = true; samples = 0; }
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			var c = (Renderer)base.Copy();
			c.material = new Material { color = material.color };
			return c;
		}
	}

	/// <summary>Covers its object's position ± half its localScale, for touches and host-made collisions.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class MeshCollider : Collider
	{
		public bool convex;
	}

	/// <summary>Nothing moves: it keeps the sum of the forces, turned into world space.</summary>
	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool freezeRotation;
		public Vector3 force;
		public void AddRelativeForce(Vector3 relativeForce) => force = force + transform.rotation * relativeForce;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}
}
