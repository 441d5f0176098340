/*
 * Tests prototype tools that no game scene contains, so each test builds the objects they need.
 * The Scene helper resets the game, passes the build callback to Loop.buildScene, and loads scene
 * 0. It then adds an orthographic main camera at z -10 with size 5, so taps at the screen centre
 * hit the origin. Tap sets the mouse position and a press, then runs one step. The first test
 * covers archercreat making unit pairs and GUI_Joistick arrows. The second covers cubecontrol,
 * leftpad, Matrix and BuilderButton_1.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests
{
	// No scene of the game holds these tools: each test builds the objects they need.
	public class J20_PrototypeTools
	{
		static void Scene(Action build)
		{
			Game.Fresh();
			// The callback runs when scene 0 loads, and the camera is added after that load.
			Loop.buildScene = n => build();
			Loop.LoadScene(0);
			GameObject cam = new GameObject("Main Camera");
			cam.tag = "MainCamera";
			cam.transform.position = new Vector3(0f, 0f, -10f);
			// Size 5 makes the view 10 world units tall, centred on the origin.
			cam.AddComponent<Camera>().orthographicSize = 5f;
		}

		static void Tap(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0f);
			Input.mouseDown = true;
			Loop.Step();
		}

		[Fact]
		public void J20_PrototypeTools_CreaTapsMakeUnitPairsAndGuiArrowsDrive()
		{
			archercreat creator = null;
			GUI_Joistick arrows = null;
			Scene(() =>
			{
				GameObject button = new GameObject("creaarcher");
				// The creator button's collider sits at the origin, where a tap at the screen
				// centre lands.
				button.AddComponent<BoxCollider>();
				GameObject template = new GameObject("template");
				template.AddComponent<PlayerControl>().class_name = "archer";
				GameObject cube = new GameObject("cube");
				cube.AddComponent<PlayerControl>();
				// The cube and copy templates stay inactive; the pair made from them is named by
				// count, as archer0 and archerCUB0.
				cube.SetActive(false);
				GameObject copy = new GameObject("copy");
				copy.AddComponent<build_mod_on>();
				copy.SetActive(false);
				creator = new GameObject("creator").AddComponent<archercreat>();
				creator.PlayerControl = template.GetComponent<PlayerControl>();
				creator.prefabcube = cube;
				creator.prefab = copy;
				arrows = new GameObject("arrows").AddComponent<GUI_Joistick>();
				arrows.target = template.transform;
			});
			Loop.Run(1);
			// The screen centre is over the button at (0, 0).
			Tap(Screen.width / 2f, Screen.height / 2f);
			GameObject unit = Loop.Find("archer0"), pair = Loop.Find("archerCUB0");
			Assert.NotNull(unit);
			Assert.NotNull(pair);
			// The new unit's CONC points at its pair, and both carry the template's class_name.
			Assert.Equal(pair.transform, unit.GetComponent<PlayerControl>().CONC);
			Assert.Equal("archer", unit.GetComponent<PlayerControl>().class_name);
			Assert.Equal("archer", pair.GetComponent<build_mod_on>().class_name);
			Tap(Screen.width / 2f, Screen.height / 2f);
			Assert.NotNull(Loop.Find("archer1"));
			// A tap beside the button makes nothing.
			Tap(10f, 10f);
			Assert.Null(Loop.Find("archer2"));

			PlayerControl pc = arrows.target.GetComponent<PlayerControl>();
			GUI.pressed = "Up"; Loop.Step();
			// Up gives 3 in the step in which it is pressed, and the next step reads 0 again.
			Assert.Equal(3f, pc.jostikY);
			Loop.Step();
			Assert.Equal(0f, pc.jostikY);
			GUI.pressed = "Right"; Loop.Step();
			Assert.Equal(3f, pc.jostikX);
		}

		[Fact]
		public void OldMoversAndViewTools_MoveAsTheirInputsSay()
		{
			cubecontrol cc = null;
			leftpad pad = null;
			Matrix zoom = null;
			BuilderButton_1 bb = null;
			Scene(() =>
			{
				cc = new GameObject("cubecontrol").AddComponent<cubecontrol>();
				cc.target = new GameObject("cube").transform;
				// Ten frames at 1 × 5 × 0.02 move the cube to x = 1.
				cc.jostikX = 1f;
				pad = new GameObject("leftpad").AddComponent<leftpad>();
				pad.target = new GameObject("padded").transform;
				pad.nx = 1f;
				GameObject camCtl = new GameObject("camctl");
				CameraControl camc = camCtl.AddComponent<CameraControl>();
				camc.target = camCtl.transform;
				zoom = new GameObject("matrix").AddComponent<Matrix>();
				zoom.camtarget = camCtl.transform;
				zoom.HEROCONtar = new GameObject("herocon");
				zoom.mod = 1;
				GameObject joy = new GameObject("joy");
				GameObject builder = new GameObject("builder");
				builder.AddComponent<PlayerControl>().class_name = "builder";
				joy.AddComponent<Joy>().target = builder.transform;
				bb = new GameObject("bb1").AddComponent<BuilderButton_1>();
				bb.target = joy.transform;
			});
			Loop.Run(10);
			// cubecontrol: jostik * 5 * 0.02 a frame.
			Assert.Equal(1f, cc.target.position.x, 3);
			// leftpad moves nx * 5 * 0.02 a frame while the button is held, and not otherwise.
			Assert.Equal(0f, pad.target.position.x, 3);
			Tap(0f, 0f);
			// One tap frame moves the pad 0.1, and ten more held frames add 1.0, giving 1.1.
			Assert.Equal(0.1f, pad.target.position.x, 3);
			Input.mouseHeld = true;
			Loop.Run(10);
			Input.mouseHeld = false;
			Assert.Equal(1.1f, pad.target.position.x, 3);
			// Matrix zooms out 0.2 a frame down to -10.82, then takes clicks again.
			Loop.Run(40);
			// After the zoom is done, remod is 1, the camera distance is at or below -10.82 and
			// herocon is hidden.
			Assert.Equal(1, zoom.remod);
			Assert.True(zoom.camtarget.GetComponent<CameraControl>().distance <= -10.82f);
			Assert.False(zoom.HEROCONtar.activeSelf);
			// The builder's button shows only while the stick aims at a builder.
			Assert.Equal(Screen.width - Screen.width / 10, bb.transform.position.x, 3);
		}
	}
}
