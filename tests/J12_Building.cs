using System.Collections.Generic;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using B = Example.Scenes.Building;

namespace Tests
{
	// The way into the building jobs: a started round at rest in the castle view, with stock, and taps on
	// build marks through the pointer (readtar), which opens the mark's menu and brings the view close.
	static class Play
	{
		public static void Start(int seed = 1, float gold = 10000f, float stone = 2000f, float wood = 2000f)
		{
			Game.Boot(seed);
			Game.Do("set logo.logo_scr.begin true");
			Game.Do("frames 1");
			Game.Do("click start");
			Game.Do("set concstarter.concstarter_scr.concstart true");
			// The camera's opening zoom-out to the castle view takes its frames.
			Game.Do("frames 100");
			Scenes.res.gold = gold; Scenes.res.stone = stone; Scenes.res.wood = wood;
		}

		public static openbuildmenuscript Hammer { get { return Scenes.molotocnopka.GetComponent<openbuildmenuscript>(); } }
		public static changbutscript View { get { return Scenes.changbut.GetComponent<changbutscript>(); } }

		// Until the view's zoom has ended (a tap is picked up by the pointer two frames on).
		public static void Settle()
		{
			Loop.Run(2);
			for (int i = 0; i < 100 && View.remod == 0; i++) Loop.Run(1);
		}

		// A tap on the mark from the castle view at rest (the view button leads back there from a close-up).
		public static void TapMark(GameObject mark)
		{
			if (View.remod == 0) Settle();
			if (View.mod == 0) { Game.Do("click changbut"); Settle(); }
			Heroes.Tap(mark.transform.position.x, mark.transform.position.y);
			Settle();
		}

		// Build mode, a tap on the mark, the entry and its buy button; the view then returns to the castle.
		public static GameObject Build(GameObject mark, string entry)
		{
			if (Hammer.mod == 0) Assert.Equal("clicked molotocnopka", Game.Do("click molotocnopka"));
			TapMark(mark);
			Assert.Equal("clicked " + entry, Game.Do("click " + entry));
			Loop.Run(1);
			Assert.Equal("clicked " + entry + "_buy", Game.Do("click " + entry + "_buy"));
			Settle();
			return Newest();
		}

		// The hammer again: build mode off, the shop button back.
		public static void EndBuild()
		{
			Assert.Equal("clicked molotocnopka", Game.Do("click molotocnopka"));
			Loop.Run(1);
		}

		// Build mode, a tap on the building, then the entry and its buy button (demolish or an upgrade stage).
		public static string Use(GameObject building, string entry)
		{
			if (Hammer.mod == 0) Game.Do("click molotocnopka");
			TapMark(building);
			Game.Do("click " + entry);
			Loop.Run(1);
			string r = Game.Do("click " + entry + "_buy");
			Loop.Run(2);
			return r;
		}

		public static GameObject Newest()
		{
			GameObject last = null;
			foreach (GameObject g in Loop.Objects()) if (g.name.EndsWith("(Clone)") && g.transform.parent == null) last = g;
			return last;
		}

		// The child at a path of names below g.
		public static GameObject Child(GameObject g, string path)
		{
			Transform t = g.transform;
			foreach (string n in path.Split('/'))
				for (int i = 0; i < t.childCount; i++)
					if (t.GetChild(i).name == n) { t = t.GetChild(i); break; }
			return t.gameObject;
		}

		public static List<GameObject> Named(string name)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject g in Loop.Objects()) if (g.name == name) found.Add(g);
			return found;
		}
	}

	public class J12_Building
	{
		[Fact]
		public void J12_BuildModePlacesUpgradesAndDemolishesABuilding()
		{
			Play.Start();
			charflood flood = Scenes.flood;
			Game.Do("click molotocnopka");
			Loop.Run(1);
			Assert.Equal(1, Play.Hammer.mod);
			Assert.True(B.buildReader.build_mod_active);
			Assert.True(B.bulmenu.activeSelf);
			Assert.False(B.shopButton.activeSelf);

			// A tap on a plot: the pointer picks it and the view closes in on it.
			GameObject plot = B.plots[1];
			Play.TapMark(plot);
			Assert.Equal(plot.transform, B.buildReader.starget);
			Assert.Equal(0, Play.View.mod);
			Assert.True(B.bulmenu.activeSelf);
			Assert.Equal("clicked build_squaery", Game.Do("click build_squaery"));
			Loop.Run(1);
			Assert.Equal("clicked build_squaery_buy", Game.Do("click build_squaery_buy"));
			Play.Settle();
			GameObject sq = Play.Newest();
			Assert.Equal("squaery(Clone)", sq.name);
			Assert.Equal(new Vector3(-3.2f, 1.6f, 0f), sq.transform.position);
			Assert.Equal(9000f, Scenes.res.gold);
			Assert.Equal(1800f, Scenes.res.stone);
			Assert.Equal(1800f, Scenes.res.wood);
			Assert.False(plot.activeSelf);
			Assert.Equal(1, flood.sqbuild_nums);
			Assert.Equal(-3.9f, flood.sqbuild1X, 3);
			Assert.Equal(0.2f, flood.sqbuild1Y, 3);
			Assert.True(Scenes.squbuy.activeSelf);
			// Placing takes the view back to the castle; build mode stays on.
			Assert.Equal(1, Play.View.mod);
			Assert.Equal(1, Play.Hammer.mod);

			// A tap on the building opens its menu; an upgrade stage's object comes on and adds its bonus once.
			Play.TapMark(sq);
			Assert.True(B.squarmenu.activeSelf);
			Assert.Equal("clicked squaery_attup", Game.Do("click squaery_attup"));
			Loop.Run(1);
			Assert.Equal("clicked squaery_attup_buy", Game.Do("click squaery_attup_buy"));
			Loop.Run(2);
			Assert.True(Play.Child(sq, "type_2_up_1").activeSelf);
			Assert.Equal(1f, flood.allsquaer_att);
			Assert.Equal(8700f, Scenes.res.gold);

			// Demolish: the plot comes back, the refund is paid and the slot is cleared.
			Play.Use(sq, "destroy_squaery");
			Assert.True(sq == null);
			Assert.True(plot.activeSelf);
			Assert.False(plot.GetComponent<build_mark_script>().zanyato);
			Assert.Equal(9200f, Scenes.res.gold);
			Assert.Equal(0, flood.sqbuild_nums);
			Assert.Equal(0f, flood.sqbuild1X);
			Assert.False(Scenes.squbuy.activeSelf);
			// The stick and the camera, aimed at the building, fall back to the view marker, which the stick pans.
			Assert.Equal(Scenes.inviztarget.transform, Scenes.joystick.GetComponent<Joy>().target);
			Assert.Equal(Scenes.inviztarget.transform, Scenes.camera.GetComponent<CameraControl>().target);
			float x = Scenes.camera.transform.position.x;
			Heroes.Drag(120f, 0f, 10);
			Assert.True(Scenes.camera.transform.position.x > x + 1f);
		}

		[Fact]
		public void EachBuildingOfTheSameKindAdds500GoldWizardTowersIncluded()
		{
			Play.Start();
			B.buildWizardy.intaractable_now = true;
			Play.Build(B.plots[0], "build_wizardy");
			Assert.Equal(8500f, Scenes.res.gold);
			Assert.Equal(1, Scenes.flood.wizbuild_nums);
			Assert.True(Scenes.wizbuy.activeSelf);
			// The price label shows the surcharge while the entry is picked.
			Play.TapMark(B.plots[1]);
			Game.Do("click build_wizardy");
			Loop.Run(1);
			Assert.Equal("-2000", Scenes.flood.gold_text.GetComponent<Text>().text);
			Game.Do("click build_wizardy_buy");
			Loop.Run(2);
			Assert.Equal(6500f, Scenes.res.gold);
			Assert.Equal(2, Scenes.flood.wizbuild_nums);
			// Demolishing one gives the second slot back; the tower buy entry stays while one stands.
			Play.Use(Play.Newest(), "destroy_wizardy");
			Assert.Equal(1, Scenes.flood.wizbuild_nums);
			Assert.Equal(0f, Scenes.flood.wizbuild2X);
			Assert.NotEqual(0f, Scenes.flood.wizbuild1X);
			Assert.True(Scenes.wizbuy.activeSelf);
		}

		[Fact]
		public void ASlotFreedByDemolishingIsTheNextOneFilled()
		{
			Play.Start();
			GameObject first = Play.Build(B.plots[0], "build_squaery");
			Play.Build(B.plots[1], "build_squaery");
			Assert.Equal(-7.1f, Scenes.flood.sqbuild1X, 3);
			Assert.Equal(-3.9f, Scenes.flood.sqbuild2X, 3);
			Play.Use(first, "destroy_squaery");
			Assert.Equal(0f, Scenes.flood.sqbuild1X);
			Play.Build(B.plots[2], "build_squaery");
			Assert.Equal(2.5f, Scenes.flood.sqbuild1X, 3);
			Assert.Equal(-3.9f, Scenes.flood.sqbuild2X, 3);
			Assert.Equal(2, Scenes.flood.sqbuild_nums);
		}

		[Fact]
		public void BuyButtonsLockWhenShortOfTheBasePriceAndLockedEntriesStayLocked()
		{
			Play.Start(1, 900f);
			Game.Do("click molotocnopka");
			Play.TapMark(B.plots[0]);
			Game.Do("click build_squaery");
			Loop.Run(1);
			Assert.Equal("build_squaery_buy is not interactable", Game.Do("click build_squaery_buy"));
			Assert.Equal("build_archery is not interactable", Game.Do("click build_archery"));
			Scenes.res.gold = 1000f;
			Loop.Run(1);
			Assert.Equal("clicked build_squaery_buy", Game.Do("click build_squaery_buy"));
		}

		// The pointer's pick is a hero, not a mark, when the hammer opens the plot menu: its entries keep their locks.
		[Fact]
		public void AHeroPickedBeforeTheHammerLeavesThePlotMenusEntriesLocked()
		{
			Play.Start(1, 500f);
			Heroes.Pick(Scenes.joystick.GetComponent<Joy>().target.gameObject);
			string errors = Game.Errors(() =>
			{
				Game.Do("click changbut");
				Play.Settle();
				Assert.Equal("clicked molotocnopka", Game.Do("click molotocnopka"));
				Loop.Run(2);
			});
			Assert.DoesNotContain("Exception", errors);
			Assert.Equal("build_archery is not interactable", Game.Do("click build_archery"));
			Assert.Equal("clicked build_squaery", Game.Do("click build_squaery"));
			Loop.Run(1);
			Assert.Equal("build_squaery_buy is not interactable", Game.Do("click build_squaery_buy"));
		}

		[Fact]
		public void ASecondBuildingOfAKindLocksWhenShortOfItsSurchargeAndItsDemolitionDoesNot()
		{
			Play.Start(1, 2499f);
			GameObject first = Play.Build(B.plots[0], "build_squaery");
			Play.TapMark(B.plots[1]);
			Game.Do("click build_squaery");
			Loop.Run(1);
			// 1499 gold: the base 1000 is there, the 1500 that the second one costs is not.
			Assert.Equal("build_squaery_buy is not interactable", Game.Do("click build_squaery_buy"));
			Scenes.res.gold = 1500f;
			Loop.Run(1);
			Assert.Equal("clicked build_squaery_buy", Game.Do("click build_squaery_buy"));
			Play.Settle();
			Assert.Equal(0f, Scenes.res.gold);
			// Demolishing (a refund) takes no surcharge.
			Assert.Equal("clicked destroy_squaery_buy", Play.Use(first, "destroy_squaery"));
		}

		[Fact]
		public void AnUpgradeLineStopsAtItsLastStageAndALockedArrowLineStaysLocked()
		{
			Play.Start();
			B.buildArchery.intaractable_now = true;
			GameObject ar = Play.Build(B.plots[0], "build_archery");
			for (int i = 0; i < 4; i++) Assert.Equal("clicked archery_simplearrow_buy", Play.Use(ar, "archery_simplearrow"));
			Assert.Equal(4f, Scenes.flood.allarcher_att);
			Play.TapMark(ar);
			Assert.False(Loop.Find("archery_simplearrow").GetComponent<Button>().interactable);
			Assert.False(Loop.Find("archery_simplearrow_buy").activeSelf);

			// Locked (intaractable_now off): the button stays off even below the stage limit.
			Play.Start();
			B.buildArchery.intaractable_now = true;
			ar = Play.Build(B.plots[0], "build_archery");
			Loop.Find("archery_simplearrow").GetComponent<viborpostriki>().intaractable_now = false;
			Play.TapMark(ar);
			Assert.Equal("archery_simplearrow is not interactable", Game.Do("click archery_simplearrow"));
		}

		[Fact]
		public void PlacingABuildingRescansThePathsAroundIt()
		{
			Play.Start();
			Vector3 below = new Vector3(-3.2f, -0.8f, 0f), above = new Vector3(-3.2f, 4f, 0f);
			Play.Build(B.plots[1], "build_squaery");
			List<Vector3> path = AstarPath.active.GetPath(below, above);
			Assert.True(path.Count > 1);
			foreach (Vector3 p in path) Assert.False(Mathf.Abs(p.x + 3.2f) < 0.8f && Mathf.Abs(p.y - 1.6f) < 0.8f);
		}

		[Fact]
		public void WallsSideBySideHideTheirJointCapsAndAWalledInJointHidesItsCover()
		{
			Play.Start();
			GameObject w1 = Play.Build(B.wallMarks[0], "build_wall");
			Assert.True(Play.Child(w1, "jointR/cap").activeSelf);
			GameObject w2 = Play.Build(B.wallMarks[1], "build_wall");
			Loop.Run(1);
			Assert.False(Play.Child(w1, "jointR/cap").activeSelf);
			Assert.False(Play.Child(w2, "jointL/cap").activeSelf);
			Assert.True(Play.Child(w1, "jointL/cap").activeSelf);
			Assert.Equal(9800f, Scenes.res.gold);

			// A piece with neighbours on all four sides hides its middle cover; the others keep theirs.
			List<GameObject> w = new List<GameObject>();
			foreach (Vector3 p in new[] { new Vector3(20f, 20f, 0f), new Vector3(23.2f, 20f, 0f), new Vector3(16.8f, 20f, 0f), new Vector3(20f, 23.2f, 0f), new Vector3(20f, 16.8f, 0f) })
			{
				GameObject g = (GameObject)Object.Instantiate(B.wallPrefab, p, Quaternion.identity);
				g.SetActive(true);
				w.Add(g);
			}
			// Enter on the first overlapping frame, Stay from the second, the cover hides on the third.
			Loop.Run(3);
			Assert.False(Play.Child(w[0], "jointM/cover").activeSelf);
			Assert.True(Play.Child(w[1], "jointM/cover").activeSelf);
		}

		[Fact]
		public void TheCauldronIsBuiltInPlaceAndItsPourHurtsEachEnemyBelowOnce()
		{
			Play.Start();
			B.buildKotel.intaractable_now = true;
			B.buildKotel.GetComponent<Button>().interactable = true;
			Play.Build(B.kotelMark, "build_kotel");
			Assert.True(B.kotel.activeSelf);
			Assert.False(B.kotelMark.activeSelf);
			Assert.Equal(9700f, Scenes.res.gold);

			GameObject enemy = new GameObject("goblin");
			enemy.tag = "Enemy";
			enemy.transform.position = new Vector3(-5f, -6.5f, 0f);
			Scenes.Box(enemy, 0.5f, 0.5f, false);
			PlayerControl pc = enemy.AddComponent<PlayerControl>();
			pc.arm = 2f;
			pc.hpREG = 0f;
			enemy.AddComponent<gameobjscript>();

			// Out of build mode, a tap on the cauldron (a fortification) pours it; then the clip's frames.
			kotel_s_GOVNISHEM_script k = B.kotel.GetComponent<kotel_s_GOVNISHEM_script>();
			Game.Do("click molotocnopka");
			Heroes.Tap(-5f, -4f);
			// The pointer gets there on the next frame, the cauldron takes the click on the one after.
			Loop.Run(2);
			Assert.True(B.kotel.GetComponent<Animator>().GetBool("click"));
			Assert.False(k.reload);
			k.creatGAVNINOOOO = true;
			Loop.Run(5);
			Assert.True(k.govno.activeSelf);
			Assert.Equal(92f, pc.hp, 3);
			k.creatGAVNINOOOO = false;
			Loop.Run(1);
			Assert.False(k.govno.activeSelf);
		}
	}
}
