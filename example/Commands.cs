// The start's commands: what a player's taps, keys and the absent animation clips do to the running scene.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static class Commands
	{
		public static string Run(string line)
		{
			string[] w = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			string arg = w.Length > 1 ? w[1].Trim() : "";
			switch (w[0])
			{
				case "frames": return Frames(int.Parse(arg));
				case "click": return Click(arg);
				case "tap": { string[] p = arg.Split(' '); return Tap(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture)); }
				case "key": return Key(arg);
				case "gui": return Gui(arg);
				case "show": return Show(arg);
				case "set": { string[] p = arg.Split(new[] { ' ' }, 2); return Set(p[0], p.Length > 1 ? p[1].Trim() : ""); }
				default: return "unknown command: " + w[0] + " (frames N, click NAME, tap X Y, key NAME, gui LABEL, show NAME, set NAME.Component.field VALUE)";
			}
		}

		public static string Frames(int n)
		{
			int before = Loop.frame;
			Loop.Run(n);
			return "ran " + (Loop.frame - before) + " frames" + (Loop.quit ? "; the game quit" : "");
		}

		// A tap on a UI button: the method the scene wires to it, if the button is shown and interactable.
		public static string Click(string name)
		{
			GameObject g = Find(name);
			if (g == null) return "no object " + name;
			Action a;
			if (!Scenes.clicks.TryGetValue(g, out a)) return name + " is not a button";
			Button b = g.GetComponent<Button>();
			if (!g.activeInHierarchy || !Shown(g)) return name + " is hidden";
			if (b != null && !b.interactable) return name + " is not interactable";
			// As Unity's event system does, an exception in the handler is reported and the game goes on.
			try { a(); }
			catch (Exception e) { Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + " in the click on " + name); }
			return "clicked " + name;
		}

		// What a touch can reach: no disabled Canvas above it, its own Image drawn, and not moved off the screen by
		// the game (Scale_view).
		static bool Shown(GameObject g)
		{
			Image i = g.GetComponent<Image>();
			if (i != null && !i.enabled) return false;
			for (Transform t = g.transform; t != null; t = t.parent)
			{
				Canvas c = t.GetComponent<Canvas>();
				if (c != null && !c.enabled) return false;
				Vector3 p = t.position;
				if (t.GetComponent<Scale_view>() != null && !(p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height)) return false;
			}
			return true;
		}

		public static string Tap(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0f);
			Input.mouseDown = true;
			Loop.Step();
			return "tapped " + x + " " + y;
		}

		public static string Key(string name)
		{
			KeyCode k = (KeyCode)Enum.Parse(typeof(KeyCode), name);
			Input.keysUp.Add(k);
			Loop.Step();
			return "key " + name + (Loop.quit ? "; the game quit" : "");
		}

		public static string Gui(string label)
		{
			GUI.pressed = label;
			Loop.Step();
			return "pressed " + label;
		}

		// NAME: an active object of that name before an inactive one (a spawned copy before its template); NAME#K: the
		// K-th of them in that order; A/B: the child B of the object A.
		public static GameObject Find(string name)
		{
			GameObject found = null;
			foreach (string part in name.Split('/'))
			{
				int k, h = part.LastIndexOf('#');
				string n = part;
				if (h > 0 && int.TryParse(part.Substring(h + 1), out k)) n = part.Substring(0, h); else k = 1;
				List<GameObject> pool = new List<GameObject>();
				if (found == null) pool.AddRange(Loop.Objects());
				else for (int i = 0; i < found.transform.childCount; i++) pool.Add(found.transform.GetChild(i).gameObject);
				List<GameObject> named = pool.FindAll(g => g.name == n && g.activeInHierarchy);
				named.AddRange(pool.FindAll(g => g.name == n && !g.activeInHierarchy));
				if (k < 1 || k > named.Count) return null;
				found = named[k - 1];
			}
			return found;
		}

		// The public fields of the scripts on the object.
		public static string Show(string name)
		{
			GameObject g = Find(name);
			if (g == null) return "no object " + name;
			StringBuilder s = new StringBuilder();
			Vector3 p = g.transform.position;
			s.Append(name + (g.activeInHierarchy ? " active" : " inactive") + " at " + p + " layer " + g.layer + " tag " + g.tag);
			foreach (Animator a in g.GetComponents<Animator>())
				foreach (KeyValuePair<string, object> kv in a.parameters) s.Append(" " + kv.Key + "=" + kv.Value);
			foreach (Text t in g.GetComponents<Text>()) s.Append(" text=\"" + t.text + "\"");
			foreach (Selectable b in g.GetComponents<Selectable>()) s.Append(" interactable=" + b.interactable);
			foreach (Canvas c in g.GetComponents<Canvas>()) s.Append(" canvas enabled=" + c.enabled);
			foreach (AudioSource a in g.GetComponents<AudioSource>()) s.Append(" volume=" + Text(a.volume));
			foreach (Component c in Scripts(g))
			{
				s.Append("\n  " + c.GetType().Name + ":");
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					if (f.DeclaringType.Namespace == null) s.Append(" " + f.Name + "=" + Text(f.GetValue(c)));
			}
			return s.ToString();
		}

		static MonoBehaviour[] Scripts(GameObject g)
		{
			return g.GetComponents<MonoBehaviour>();
		}

		static string Text(object v)
		{
			if (v == null || v is UnityEngine.Object && (UnityEngine.Object)v == null) return "null";
			if (v is float) return ((float)v).ToString("0.###", CultureInfo.InvariantCulture);
			return v.ToString();
		}

		// What a clip does: NAME.Script.field VALUE, NAME.GameObject.active true|false, NAME.SpriteRenderer.sprite
		// NAME (a frame), NAME.Transform.position X Y.
		public static string Set(string path, string value)
		{
			string[] p = path.Split('.');
			if (p.Length < 3) return "use set NAME.Component.field VALUE";
			string name = string.Join(".", p, 0, p.Length - 2), script = p[p.Length - 2], field = p[p.Length - 1];
			GameObject g = Find(name);
			if (g == null) return "no object " + name;
			if (script == "GameObject" && field == "active") { g.SetActive(bool.Parse(value)); return name + " active=" + value; }
			foreach (Component c in g.GetComponents<Component>())
				if (c.GetType().Name == script)
				{
					FieldInfo f = c.GetType().GetField(field);
					PropertyInfo q = f == null ? c.GetType().GetProperty(field) : null;
					if (f == null && q == null) return script + " has no field " + field;
					Type t = f != null ? f.FieldType : q.PropertyType;
					object v;
					if (t == typeof(Sprite)) v = new Sprite(value);
					else if (t == typeof(Vector3))
					{
						string[] xy = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						Vector3 old = (Vector3)(f != null ? f.GetValue(c) : q.GetValue(c));
						v = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), old.z);
					}
					else v = Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
					if (f != null) f.SetValue(c, v); else q.SetValue(c, v);
					return name + "." + script + "." + field + "=" + value;
				}
			return name + " has no " + script;
		}
	}
}
