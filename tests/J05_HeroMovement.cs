using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	// What the hero jobs share: a round started, a hero picked by a tap on its icon in the build view.
	static class Heroes
	{
		// Boots, runs the intro, presses start and waits until the opening zoom-out has ended.
		public static GameObject Start(int seed = 1)
		{
			Game.Boot(seed);
			Game.Do("frames 20");
			Game.Do("set logo.logo_scr.begin true");
			Game.Do("frames 1");
			Game.Do("click start");
			Game.Do("frames 100");
			return Scenes.joystick.GetComponent<Joy>().target.gameObject;
		}

		// A copy of a hero prefab at (x, y), as recruiting makes one: not under control.
		public static PlayerControl Spawn(GameObject prefab, float x, float y)
		{
			GameObject g = (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0f), Quaternion.identity);
			g.SetActive(true);
			PlayerControl pc = g.GetComponent<PlayerControl>();
			pc.incontrol = false;
			return pc;
		}

		// A tap on the world point (x, y) through the main camera.
		public static void Tap(float x, float y)
		{
			Vector3 c = Camera.main.transform.position;
			float half = Camera.main.orthographicSize, aspect = (float)Screen.width / Screen.height;
			float px = ((x - c.x) / (half * aspect) + 1f) / 2f * Screen.width;
			float py = ((y - c.y) / half + 1f) / 2f * Screen.height;
			Game.Do("tap " + px.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + py.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		// A tap on a hero's icon in the build view picks it; the view zooms in on it.
		public static void Pick(GameObject hero)
		{
			Tap(hero.transform.position.x, hero.transform.position.y + 0.4f);
			Game.Do("frames 60");
		}

		// A drag on the joystick: pressed at its centre, moved by (dx, dy) pixels and held there for n frames, then let go.
		public static void Drag(float dx, float dy, int n)
		{
			Vector3 j = Scenes.joystick.transform.position;
			Input.mousePosition = j;
			Input.mouseDown = true;
			Input.mouseHeld = true;
			Loop.Run(1);
			Input.mousePosition = new Vector3(j.x + dx, j.y + dy, 0f);
			Loop.Run(n);
			Input.mouseHeld = false;
			Loop.Run(1);
		}

		// A shot clip's two frames on the unit of that name: special arms the shot, special2 lets it go.
		public static void Shoot(string unit)
		{
			foreach (string field in new[] { "special", "special2" })
			{
				Game.Do("set " + unit + ".PlayerControl." + field + " true");
				Game.Do("frames 1");
				Game.Do("set " + unit + ".PlayerControl." + field + " false");
			}
		}

		// A minimal enemy: tagged Enemy, with PlayerControl and a body box; the goblin swordsman's AI is
		// there for the knock-back to reach, switched off.
		public static PlayerControl Enemy(float x, float y)
		{
			GameObject e = Scenes.Obj("enemy", null, x, y);
			e.tag = "Enemy";
			PlayerControl pc = e.AddComponent<PlayerControl>();
			pc.class_name = "goblinSW1";
			e.AddComponent<gameobjscript>().target = e;
			e.AddComponent<AIgoblinSW1>().enabled = false;
			Scenes.Box(e, 0.3f, 0.5f, false);
			return pc;
		}
	}

	public class J05_HeroMovement
	{
		[Fact]
		public void J05_JoystickMovesAndTurnsTheHeroCameraFollowsAndTheViewSwitchZoomsOutAndBack()
		{
			GameObject hero = Heroes.Start();
			CameraControl cam = Scenes.camera.GetComponent<CameraControl>();
			changbutscript chang = Scenes.changbut.GetComponent<changbutscript>();
			Assert.Equal(1, cam.dlanomod);
			Assert.True(cam.distance < -7f);

			Heroes.Pick(hero);
			Assert.Equal(0, cam.dlanomod);
			Assert.Equal(-0.078f * 70f, cam.distance, 3);

			// The swing its AI began ends (the clip's last frame); a drag to the right: the hero walks right and faces
			// right (napr 2); the camera keeps over it.
			Game.Do("set " + hero.name + ".PlayerControl.STAP_ME true");
			Game.Do("frames 1");
			Game.Do("set " + hero.name + ".PlayerControl.STAP_ME false");
			Vector3 start = hero.transform.position;
			float camStart = cam.cx;
			Heroes.Drag(120f, 0f, 50);
			PlayerControl pc = hero.GetComponent<PlayerControl>();
			Assert.Equal(2, pc.napr);
			Assert.Equal(start.x + 3f * 3f * 0.02f * 50, hero.transform.position.x, 2);
			Assert.Equal(start.y, hero.transform.position.y, 3);
			Assert.Equal(camStart + hero.transform.position.x - start.x, cam.cx, 2);
			// Then down: it turns down.
			Heroes.Drag(0f, -60f, 5);
			Assert.Equal(3, pc.napr);

			// The view button: out to the build view over the hidden unit, where the stick moves that unit only and the
			// hero goes back to its AI (it walks to its fallback target, left of it); then back onto the hero.
			Game.Do("click changbut");
			Game.Do("frames 100");
			Assert.Equal(1, chang.mod);
			Assert.Equal(1, cam.dlanomod);
			Assert.True(cam.distance < -7f);
			Assert.Equal(hero.transform, chang.privostar);
			Assert.False(pc.incontrol);
			float heroX = hero.transform.position.x, markX = Scenes.inviztarget.transform.position.x;
			Heroes.Drag(120f, 0f, 10);
			Assert.Equal(markX + 3f * 3f * 0.02f * 10, Scenes.inviztarget.transform.position.x, 2);
			Assert.True(hero.transform.position.x < heroX);
			// The way back waits for the hidden unit to stand still (it copies the stick a frame late).
			Game.Do("frames 1");
			Game.Do("click changbut");
			Game.Do("frames 60");
			Assert.Equal(0, chang.mod);
			Assert.Equal(0, cam.dlanomod);
			Assert.Equal(-0.078f * 70f, cam.distance, 3);
			Assert.Equal(hero.transform, cam.target);
			Assert.True(pc.incontrol);
			// The camera pans from the hidden unit onto the hero in a fortieth a frame, the zoom ending a step or two short.
			Assert.InRange(Scenes.camera.transform.position.x - hero.transform.position.x, -0.5f, 0.5f);
			heroX = hero.transform.position.x;
			Heroes.Drag(120f, 0f, 10);
			Assert.Equal(heroX + 3f * 3f * 0.02f * 10, hero.transform.position.x, 2);
		}
	}
}
