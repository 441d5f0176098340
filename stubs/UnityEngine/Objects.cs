// Stand-in for the Unity engine (UnityEngine): objects, the hierarchy, components and scripts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objName = "";
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }

		// As in Unity, a destroyed object compares equal to null.
		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (Gone(a) || Gone(b)) return Gone(a) && Gone(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original is Component ? ((Component)original).gameObject : (GameObject)original;
			GameObject copy = Cloner.Clone(src, position, rotation);
			if (original is Component) return copy.GetComponent(original.GetType());
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null)) Loop.destroyQueue.Add(obj);
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject g in Loop.Objects())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is T && !c.destroyed) found.Add((T)c);
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Loop.roots.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy
		{
			get { return selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == selfActive) return;
			bool was = activeInHierarchy;
			selfActive = value;
			if (!was && activeInHierarchy) Loop.Enabled(this);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T && !c.destroyed) found.Add((T)(object)c);
			return found.ToArray();
		}
		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour && activeInHierarchy) Loop.Call(c, "OnEnable");
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool isActiveAndEnabled { get { return on && gameObject.activeInHierarchy; } }
		public bool enabled
		{
			get { return on; }
			set
			{
				if (value && !on && gameObject.activeInHierarchy) { on = true; Loop.Call(this, "OnEnable"); }
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		// Unity's console: standard error, beside the reported exceptions.
		public static void print(object message) { Console.Error.WriteLine(message); }
	}

	public class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentT; }
			set { SetParent(value); }
		}
		public void SetParent(Transform p)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			if (parentT != null) parentT.children.Remove(this); else Loop.roots.Remove(gameObject);
			parentT = p;
			if (p != null) p.children.Add(this); else Loop.roots.Add(gameObject);
			position = pos; rotation = rot;
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 position
		{
			get
			{
				if (parentT == null) return localPos;
				Vector3 s = parentT.lossyScale;
				return parentT.position + parentT.rotation * new Vector3(localPos.x * s.x, localPos.y * s.y, localPos.z * s.z);
			}
			set
			{
				if (parentT == null) { localPos = value; return; }
				Quaternion pr = parentT.rotation;
				Vector3 d = new Quaternion(-pr.x, -pr.y, -pr.z, pr.w) * (value - parentT.position);
				Vector3 s = parentT.lossyScale;
				localPos = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set
			{
				if (parentT == null) { localRot = value; return; }
				Quaternion pr = parentT.rotation;
				localRot = new Quaternion(-pr.x, -pr.y, -pr.z, pr.w) * value;
			}
		}
		public Vector3 lossyScale
		{
			get
			{
				if (parentT == null) return localScale;
				Vector3 p = parentT.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}
		public void Translate(Vector3 d) { position = position + rotation * d; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
	}

	// Copies a hierarchy as Instantiate does: the public fields of every script are copied, and the ones
	// that point into the copied hierarchy are pointed at the copies.
	static class Cloner
	{
		internal static GameObject Clone(GameObject src, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(src, null, map);
			copy.name = src.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Value is Component && !(pair.Value is Transform)) Remap((Component)pair.Value, map);
			if (copy.activeInHierarchy) Loop.Enabled(copy);
			return copy;
		}

		static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name);
			g.tag = src.tag; g.layer = src.layer; g.selfActive = src.selfActive;
			if (parent != null) g.transform.SetParent(parent);
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			map[src] = g; map[src.transform] = g.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = g;
				g.components.Add(n);
				foreach (FieldInfo f in Fields(c.GetType())) f.SetValue(n, f.GetValue(c));
				if (c is Behaviour) ((Behaviour)n).enabled = ((Behaviour)c).enabled;
				map[c] = n;
			}
			foreach (Transform child in src.transform.children.ToArray())
				if (!child.gameObject.destroyed) Copy(child.gameObject, g.transform, map);
			return g;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				Object v = f.GetValue(c) as Object;
				Object to;
				if (!ReferenceEquals(v, null) && map.TryGetValue(v, out to)) f.SetValue(c, to);
			}
		}

		// The fields Unity serialises: public ones of the script and the engine components' own state.
		static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic || f.DeclaringType.Namespace != null && f.DeclaringType.Namespace.StartsWith("UnityEngine"))
						if (!f.IsInitOnly) yield return f;
		}
	}
}
