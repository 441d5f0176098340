// Stand-in for the Unity engine (UnityEngine): the built-in components the scripts use. Nothing is drawn,
// played or animated: clips and art are absent, and these keep the state the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public static Camera main
		{
			get
			{
				foreach (Camera c in FindObjectsOfType<Camera>()) if (c.tag == "MainCamera") return c;
				return null;
			}
		}
		// Maps a screen point through the orthographic view to a ray along +z.
		public Ray ScreenPointToRay(Vector3 p)
		{
			float half = orthographicSize, aspect = (float)Screen.width / Screen.height;
			Vector3 c = transform.position;
			float x = c.x + (p.x / Screen.width * 2f - 1f) * half * aspect;
			float y = c.y + (p.y / Screen.height * 2f - 1f) * half;
			return new Ray(new Vector3(x, y, c.z), Vector3.forward);
		}
	}

	public class Collider : Behaviour
	{
		public Vector3 size = Vector3.one;
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position,
					new Vector3(System.Math.Abs(size.x * s.x), System.Math.Abs(size.y * s.y), System.Math.Abs(size.z * s.z)));
			}
		}
	}
	public class BoxCollider : Collider { }

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 size = new Vector2(1f, 1f);
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(System.Math.Abs(size.x * s.x), System.Math.Abs(size.y * s.y), 0f));
			}
		}
	}
	public class BoxCollider2D : Collider2D { }

	public class Collision2D { }

	public class RuntimeAnimatorController : Object { }

	// Keeps the parameters, speed and controller; Play notes the state. No clip plays.
	public class Animator : Behaviour
	{
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public float speed = 1f;
		public RuntimeAnimatorController runtimeAnimatorController;
		public string state;

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public void Play(string stateName) { state = stateName; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	// Sprites are art: blank placeholders that keep their name.
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
		public Sprite() { }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool isPlaying;
	}

	public class Canvas : Behaviour { }
}
