using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class J17_TwoPlayerMode
	{
		// A tap on the hero's portrait icon (its player_reader), as a player picks it.
		static void TapOn(PlayerControl hero)
		{
			Vector3 icon = hero.GetComponentInHero<char_icon_scr>().transform.position;
			Tests.Heroes.Tap(icon.x, icon.y);
		}

		static PlayerControl[] Units()
		{
			return Object.FindObjectsOfType<PlayerControl>();
		}

		// Two heroes started; after the opening zoom out the first is picked (its icon tapped), walked aside,
		// left; the two-player button is pressed and both heroes are tapped into slots. Returns the two
		// heroes, first then second.
		public static PlayerControl[] TwoInSlots()
		{
			Game.Boot(3);
			Game.Do("set logo.logo_scr.begin true");
			Game.Do("frames 1");
			Game.Do("click twoplayers_check");
			Game.Do("click start");
			Game.Do("frames 100");
			PlayerControl a = Scenes.camera.GetComponent<CameraControl>().target.GetComponent<PlayerControl>();
			PlayerControl b = null;
			foreach (PlayerControl p in Units()) if (p.tag == "Player" && p != a) b = p;
			TapOn(a);
			Game.Do("frames 100");
			Assert.True(a.incontrol);
			Assert.Equal(0, Scenes.changbut.GetComponent<changbutscript>().mod);
			// Walked well aside: in the build view it goes back to its AI and walks back to the other.
			Tests.Heroes.Drag(100f, 0f, 30);
			Game.Do("click changbut");
			Game.Do("frames 45");
			Game.Do("click twopl_icon");
			Game.Do("frames 2");
			TapOn(a);
			Game.Do("frames 2");
			Assert.False(Scenes.twoPlStart.GetComponent<Button>().interactable);
			TapOn(b);
			Game.Do("frames 2");
			return new[] { a, b };
		}

		// Two heroes in slots and a third, recruited, in the next; two-player mode started with the first two. Returns the
		// three, first player's, second player's, then the spare.
		static PlayerControl[] ThreeInSlotsStarted()
		{
			PlayerControl[] two = TwoInSlots();
			PlayerControl c = Tests.Heroes.Spawn(Scenes.squaierPrefab, -4f, 0f);
			TapOn(c);
			Game.Do("frames 2");
			Game.Do("click start_twop");
			Game.Do("frames 150");
			return new[] { two[0], two[1], c };
		}

		[Fact]
		public void J17_TwoPlayerMode_TappedHeroesFillSlotsAndStartGivesTheSecondJoystickAndCamera()
		{
			PlayerControl[] h = TwoInSlots();
			PlayerControl a = h[0], b = h[1];
			Assert.Equal(a.transform, Game.Script<twoplyaer_slot_scr>("twop_slot1").mytar);
			Assert.Equal(b.transform, Game.Script<twoplyaer_slot_scr>("twop_slot2").mytar);
			// Each pick parks the pointer out of the way, so it is not taken again.
			Assert.Equal(999f, Loop.Find("readtar").transform.position.x);
			Assert.True(Scenes.twoPlStart.GetComponent<Button>().interactable);

			Game.Do("click start_twop");
			Game.Do("frames 10");
			Assert.True(Scenes.flood.TWOplayers);
			Assert.True(Scenes.twoPlayersBoard.activeSelf);
			Assert.True(Scenes.joystick2.activeInHierarchy);
			Assert.Equal(b.transform, Scenes.joystick2.GetComponent<Joy>().target);
			Assert.Equal(b.transform, Scenes.camera2.GetComponent<CameraControl>().target);
			Assert.True(b.second_player);
			Assert.Equal(a.transform, Scenes.camera.GetComponent<CameraControl>().target);
			Assert.Equal(a.transform, Scenes.joystick.GetComponent<Joy>().target);
			Assert.False(Loop.Find("readtar").GetComponent<readtar>().twop_mod);
			Assert.Null(Game.Script<twoplyaer_slot_scr>("twop_slot1").mytar);

			// The second stick walks the second hero only.
			float ax = a.transform.position.x, by = b.transform.position.y;
			Vector3 stick2 = Scenes.joystick2.transform.position;
			Game.Do("tap " + stick2.x + " " + (stick2.y + 100));
			Assert.True(b.transform.position.y > by);
			Assert.Equal(ax, a.transform.position.x);
			// A press off the second stick ends its drag: the next tap, on the first stick, walks the first hero only.
			by = b.transform.position.y;
			Vector3 stick1 = Scenes.joystick.transform.position;
			Game.Do("tap " + (stick1.x + 100) + " " + stick1.y);
			Assert.True(a.transform.position.x > ax);
			Assert.Equal(by, b.transform.position.y);

			// The cross ends the mode: the board, second stick and camera go.
			Game.Do("click close2play");
			Game.Do("frames 2");
			Assert.False(Scenes.flood.TWOplayers);
			Assert.False(Scenes.twoPlayersBoard.activeSelf);
			Assert.False(Scenes.joystick2.activeInHierarchy);
			Assert.False(Scenes.camera2.activeInHierarchy);
			// The second player's hero goes back to its AI.
			Assert.False(b.second_player || b.incontrol);
		}

		// The first player's hero dies: the first stick and camera go to the hero in the next slot, which the stick then
		// walks, and whose own death is handed on in turn (no hero is left in a slot: two-player mode ends).
		[Fact]
		public void FirstPlayersHeroDying_HandsTheFirstStickToTheNextSlotsHero_WhichItWalks()
		{
			PlayerControl[] h = ThreeInSlotsStarted();
			PlayerControl a = h[0], c = h[2];
			a.hp = 0f;
			Game.Do("frames 3");
			Assert.Equal(c.transform, Scenes.joystick.GetComponent<Joy>().target);
			Assert.Equal(c.transform, Scenes.camera.GetComponent<CameraControl>().target);
			float x = c.transform.position.x;
			Tests.Heroes.Drag(100f, 0f, 10);
			Assert.True(c.transform.position.x > x + 0.3f);
			c.hp = 0f;
			Game.Do("frames 3");
			Assert.False(Scenes.flood.TWOplayers);
		}

		// The second player's hero dies: its controller raises the hand-over on the view button, which gives the second
		// stick and camera to the hero in the next slot; when that one dies with no hero left in a slot, two-player
		// mode ends.
		[Fact]
		public void SecondPlayersHeroDying_HandsOnToTheNextSlotsHero_ThenWithNoneLeftEndsTwoPlayerMode()
		{
			PlayerControl[] h = ThreeInSlotsStarted();
			PlayerControl b = h[1], c = h[2];
			Assert.True(Scenes.flood.TWOplayers);
			b.hp = 0f;
			Game.Do("frames 3");
			Assert.Equal(c.transform, Scenes.joystick2.GetComponent<Joy>().target);
			Assert.Equal(c.transform, Scenes.camera2.GetComponent<CameraControl>().target);
			Assert.True(c.second_player && c.incontrol);
			Assert.False(b.second_player || b.incontrol);
			c.hp = 0f;
			Game.Do("frames 3");
			Assert.False(Scenes.flood.TWOplayers);
			Assert.False(Scenes.twoPlayersBoard.activeSelf);
			Assert.False(Scenes.joystick2.activeInHierarchy);
			Assert.Equal(1, Scenes.changbut.GetComponent<changbutscript>().mod);
		}

		[Fact]
		public void EmptyingASlot_LocksTheStartButtonAgain()
		{
			TwoInSlots();
			Game.Do("click twop_slot2");
			Game.Do("frames 1");
			Assert.Null(Game.Script<twoplyaer_slot_scr>("twop_slot2").mytar);
			Assert.False(Scenes.twoPlStart.GetComponent<Button>().interactable);
		}
	}
}
