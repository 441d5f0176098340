using System.Collections.Generic;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using B = Example.Scenes.Building;

namespace Tests
{
	// The way into the building jobs: a started round, with stock, and taps on build marks done the
	// way readtar does them (it points starget at the mark and opens the mark's menu).
	static class Play
	{
		public static void Start(int seed = 1, float gold = 10000f, float stone = 2000f, float wood = 2000f)
		{
			Game.Boot(seed);
			Game.Do("set logo.logo_scr.begin true");
			Game.Do("frames 1");
			// The hero prefabs name their class (the heroes' scene sets more on them).
			Scenes.squaierPrefab.GetComponent<PlayerControl>().class_name = "squaier";
			Scenes.archerPrefab.GetComponent<PlayerControl>().class_name = "archer";
			Scenes.medicPrefab.GetComponent<PlayerControl>().class_name = "medic";
			Scenes.wizardPrefab.GetComponent<PlayerControl>().class_name = "wizard";
			Game.Do("click start");
			Game.Do("set concstarter.concstarter_scr.concstart true");
			Game.Do("frames 2");
			Scenes.res.gold = gold; Scenes.res.stone = stone; Scenes.res.wood = wood;
		}

		public static openbuildmenuscript Hammer { get { return Scenes.molotocnopka.GetComponent<openbuildmenuscript>(); } }

		// What readtar does when a tap lands on a build mark in build mode.
		public static void TapMark(GameObject mark, GameObject menu)
		{
			B.buildReader.starget = mark.transform;
			menu.SetActive(true);
			Loop.Run(1);
		}

		// Build mode, a tap on the mark, the entry and its buy button; the hammer closes build mode after.
		public static GameObject Build(GameObject mark, string entry, GameObject menu = null)
		{
			if (Hammer.mod == 0) Assert.Equal("clicked molotocnopka", Game.Do("click molotocnopka"));
			Loop.Run(1);
			TapMark(mark, menu ?? B.bulmenu);
			Assert.Equal("clicked " + entry, Game.Do("click " + entry));
			Loop.Run(1);
			Assert.Equal("clicked " + entry + "_buy", Game.Do("click " + entry + "_buy"));
			Loop.Run(2);
			return Newest();
		}

		// Build mode, a tap on the building, then the entry and its buy button (demolish or an upgrade stage).
		public static string Use(GameObject building, GameObject menu, string entry)
		{
			if (Hammer.mod == 0) Game.Do("click molotocnopka");
			Loop.Run(1);
			TapMark(building, menu);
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

			GameObject plot = B.plots[1];
			GameObject sq = Play.Build(plot, "build_squaery");
			Assert.Equal("squaery(Clone)", sq.name);
			Assert.Equal(new Vector3(6.4f, 6.4f, 0f), sq.transform.position);
			Assert.Equal(9000f, Scenes.res.gold);
			Assert.Equal(1800f, Scenes.res.stone);
			Assert.Equal(1800f, Scenes.res.wood);
			Assert.False(plot.activeSelf);
			Assert.Equal(1, flood.sqbuild_nums);
			Assert.Equal(5.7f, flood.sqbuild1X, 3);
			Assert.Equal(5.0f, flood.sqbuild1Y, 3);
			Assert.True(Scenes.squbuy.activeSelf);
			// Placing closes build mode.
			Assert.Equal(0, Play.Hammer.mod);
			Assert.False(B.bulmenu.activeSelf);

			// An upgrade stage: its object comes on and adds its bonus once.
			Play.Use(sq, B.squarmenu, "squaery_attup");
			Assert.True(Play.Child(sq, "type_2_up_1").activeSelf);
			Assert.Equal(1f, flood.allsquaer_att);
			Assert.Equal(8700f, Scenes.res.gold);

			// Demolish: the plot comes back, the refund is paid and the slot is cleared.
			Play.Use(sq, B.squarmenu, "destroy_squaery");
			Assert.True(sq == null);
			Assert.True(plot.activeSelf);
			Assert.False(plot.GetComponent<build_mark_script>().zanyato);
			Assert.Equal(9200f, Scenes.res.gold);
			Assert.Equal(0, flood.sqbuild_nums);
			Assert.Equal(0f, flood.sqbuild1X);
			Assert.False(Scenes.squbuy.activeSelf);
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
			Game.Do("click molotocnopka");
			Play.TapMark(B.plots[1], B.bulmenu);
			Game.Do("click build_wizardy");
			Loop.Run(1);
			Assert.Equal("-2000", Scenes.flood.gold_text.GetComponent<Text>().text);
			Game.Do("click build_wizardy_buy");
			Loop.Run(2);
			Assert.Equal(6500f, Scenes.res.gold);
			Assert.Equal(2, Scenes.flood.wizbuild_nums);
			// Demolishing one gives the second slot back; the tower buy entry stays while one stands.
			Play.Use(Play.Newest(), B.wizmenu, "destroy_wizardy");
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
			Assert.Equal(2.5f, Scenes.flood.sqbuild1X, 3);
			Assert.Equal(5.7f, Scenes.flood.sqbuild2X, 3);
			Play.Use(first, B.squarmenu, "destroy_squaery");
			Assert.Equal(0f, Scenes.flood.sqbuild1X);
			Play.Build(B.plots[2], "build_squaery");
			Assert.Equal(8.9f, Scenes.flood.sqbuild1X, 3);
			Assert.Equal(5.7f, Scenes.flood.sqbuild2X, 3);
			Assert.Equal(2, Scenes.flood.sqbuild_nums);
		}

		[Fact]
		public void BuyButtonsLockWhenShortOfTheBasePriceAndLockedEntriesStayLocked()
		{
			Play.Start(1, 900f);
			Game.Do("click molotocnopka");
			Play.TapMark(B.plots[0], B.bulmenu);
			Game.Do("click build_squaery");
			Loop.Run(1);
			Assert.Equal("build_squaery_buy is not interactable", Game.Do("click build_squaery_buy"));
			Assert.Equal("build_archery is not interactable", Game.Do("click build_archery"));
			Scenes.res.gold = 1000f;
			Loop.Run(1);
			Assert.Equal("clicked build_squaery_buy", Game.Do("click build_squaery_buy"));
		}

		[Fact]
		public void AnUpgradeLineStopsAtItsLastStageAndALockedArrowLineStaysLocked()
		{
			Play.Start();
			B.buildArchery.intaractable_now = true;
			GameObject ar = Play.Build(B.plots[0], "build_archery");
			for (int i = 0; i < 4; i++) Assert.Equal("clicked archery_simplearrow_buy", Play.Use(ar, B.archmenu, "archery_simplearrow"));
			Assert.Equal(4f, Scenes.flood.allarcher_att);
			Play.TapMark(ar, B.archmenu);
			Assert.False(Loop.Find("archery_simplearrow").GetComponent<Button>().interactable);
			Assert.False(Loop.Find("archery_simplearrow_buy").activeSelf);

			// Locked (intaractable_now off): the button stays off even below the stage limit.
			Play.Start();
			B.buildArchery.intaractable_now = true;
			ar = Play.Build(B.plots[0], "build_archery");
			Loop.Find("archery_simplearrow").GetComponent<viborpostriki>().intaractable_now = false;
			Play.TapMark(ar, B.archmenu);
			Assert.Equal("archery_simplearrow is not interactable", Game.Do("click archery_simplearrow"));
		}

		[Fact]
		public void PlacingABuildingRescansThePathsAroundIt()
		{
			Play.Start();
			Vector3 below = new Vector3(6.4f, 4f, 0f), above = new Vector3(6.4f, 9f, 0f);
			Play.Build(B.plots[1], "build_squaery");
			List<Vector3> path = AstarPath.active.GetPath(below, above);
			Assert.True(path.Count > 1);
			foreach (Vector3 p in path) Assert.False(Mathf.Abs(p.x - 6.4f) < 0.8f && Mathf.Abs(p.y - 6.4f) < 0.8f);
		}

		[Fact]
		public void WallsSideBySideHideTheirJointCapsAndAWalledInJointHidesItsCover()
		{
			Play.Start();
			GameObject w1 = Play.Build(B.wallMarks[0], "build_wall", B.wallmenu);
			Assert.True(Play.Child(w1, "jointR/cap").activeSelf);
			GameObject w2 = Play.Build(B.wallMarks[1], "build_wall", B.wallmenu);
			Loop.Run(1);
			Assert.False(Play.Child(w1, "jointR/cap").activeSelf);
			Assert.False(Play.Child(w2, "jointL/cap").activeSelf);
			Assert.True(Play.Child(w1, "jointL/cap").activeSelf);
			Assert.Equal(9800f, Scenes.res.gold);

			// A piece with neighbours on all four sides hides its middle cover; the others keep theirs.
			List<GameObject> w = new List<GameObject>();
			foreach (Vector3 p in new[] { new Vector3(20f, 20f), new Vector3(23.2f, 20f), new Vector3(16.8f, 20f), new Vector3(20f, 23.2f), new Vector3(20f, 16.8f) })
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
			Play.Build(B.kotelMark, "build_kotel", B.wallmenu);
			Assert.True(B.kotel.activeSelf);
			Assert.False(B.kotelMark.activeSelf);
			Assert.Equal(9700f, Scenes.res.gold);

			GameObject enemy = new GameObject("goblin");
			enemy.tag = "Enemy";
			enemy.transform.position = new Vector3(6.4f, 7f, 0f);
			Scenes.Box(enemy, 0.5f, 0.5f, false);
			PlayerControl pc = enemy.AddComponent<PlayerControl>();
			pc.arm = 2f;
			pc.hpREG = 0f;
			enemy.AddComponent<gameobjscript>();

			// readtar's tap on a fortification, then the clip's frames.
			kotel_s_GOVNISHEM_script k = B.kotel.GetComponent<kotel_s_GOVNISHEM_script>();
			k.click = true;
			Loop.Run(1);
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
