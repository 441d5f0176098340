// The start's scenes: what Unity's player loads from the game's two scene files, built here from the real
// classes, with objects named, tagged and wired as the scripts look them up. Art is absent: sprites are blank
// placeholders that keep their names.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		// What a tap on each UI button calls, as the scene file wires its On Click list.
		public static readonly Dictionary<GameObject, Action> clicks = new Dictionary<GameObject, Action>();

		public static void Boot()
		{
			Loop.buildScene = Build;
			// The project's Script Execution Order: the heroes' AI state machines run before the skill buttons, which end
			// any clip of the selected hero on its last frame (so the medic's carry can start when its grab clip ends).
			Loop.updateFirst = new[] { "AIsquaier1", "AIarcher1", "AImedic1", "AIwizard1" };
			Loop.quit = false;
			Loop.LoadScene(0);
		}

		static void Build(int n)
		{
			clicks.Clear();
			if (n == 0) Scene0(); else Scene1();
		}

		// Scene 0, the splash: MenuScript loads scene 1 after a dozen frames.
		static void Scene0()
		{
			GameObject canvas = Obj("Canvas");
			canvas.AddComponent<Canvas>();
			MenuScript menu = canvas.AddComponent<MenuScript>();
			menu.quitMenu = Obj("QuitMenu", canvas).AddComponent<Canvas>();
			menu.quitMenu.enabled = false;
			menu.startText = Obj("Start", canvas).AddComponent<Button>();
			Click(menu.startText.gameObject, menu.RunApp);
			menu.exitText = Obj("Exit", canvas).AddComponent<Button>();
			Click(menu.exitText.gameObject, menu.CloseApp);
			Camera(0f, 0f, 5f);
		}

		public static GameObject Obj(string name, GameObject parent = null, float x = 0f, float y = 0f, bool active = true)
		{
			GameObject g = new GameObject(name);
			if (parent != null) g.transform.SetParent(parent.transform);
			g.transform.position = new Vector3(x, y, 0f);
			g.SetActive(active);
			return g;
		}

		public static void Click(GameObject button, Action action)
		{
			if (button.GetComponent<Button>() == null) button.AddComponent<Button>();
			clicks[button] = action;
		}

		public static BoxCollider2D Box(GameObject g, float w, float h, bool trigger)
		{
			BoxCollider2D b = g.AddComponent<BoxCollider2D>();
			b.size = new Vector2(w, h);
			b.isTrigger = trigger;
			return b;
		}

		static Camera Camera(float x, float y, float size)
		{
			GameObject g = Obj("Main Camera", null, x, y);
			g.tag = "MainCamera";
			g.transform.position = new Vector3(x, y, -10f);
			Camera c = g.AddComponent<Camera>();
			c.orthographicSize = size;
			return c;
		}

		// Scene art and plain UI parts that no script has wired explicitly: each public field of a leaf type
		// (an object, text, button, animator, canvas, image, toggle, renderer, sprite, sound; not a Transform, which
		// names a scripted object) still empty is given
		// a placeholder of its own, a child of the script's object, named after the field. The objects that scripts
		// test against null (== null, != null) are left empty where no job wires them: there the scene means none.
		static readonly string[] maybeNone = { "special_block", "iam", "attarrG" };

		static void Fill()
		{
			foreach (GameObject g in new List<GameObject>(Loop.Objects()))
				foreach (MonoBehaviour m in g.GetComponents<MonoBehaviour>())
					foreach (FieldInfo f in m.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					{
						if (f.DeclaringType.Namespace != null || f.GetValue(m) as UnityEngine.Object) continue;
						Type t = f.FieldType;
						// Every script's CONC is the castle console.
						if (f.Name == "CONC" && t == typeof(Transform) && conc != null) { f.SetValue(m, conc.transform); continue; }
						if (t == typeof(Sprite)) { f.SetValue(m, new Sprite(f.Name)); continue; }
						if (t == typeof(GameObject)) { if (Array.IndexOf(maybeNone, f.Name) < 0) f.SetValue(m, Leaf(g, f.Name, null, t)); continue; }
						if (t == typeof(Text) || t == typeof(Button) || t == typeof(Animator) || t == typeof(Canvas) || t == typeof(Image)
							|| t == typeof(Toggle) || t == typeof(SpriteRenderer) || t == typeof(Renderer) || t == typeof(AudioSource))
							f.SetValue(m, Leaf(g, f.Name, t == typeof(Renderer) ? typeof(SpriteRenderer) : t, t));
					}
		}

		static object Leaf(GameObject owner, string name, Type component, Type fieldType)
		{
			GameObject leaf = Obj(name, owner);
			if (component != null) leaf.AddComponent(component);
			if (fieldType == typeof(GameObject)) return leaf;
			if (fieldType == typeof(Transform)) return leaf.transform;
			return leaf.GetComponent(component);
		}
	}
}
