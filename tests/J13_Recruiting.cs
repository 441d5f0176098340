/*
 * Builds class buildings, opens the shop and recruits through it, then checks where recruits
 * appear and what they cost. The Buy helper selects a shop entry, presses buyunit, and returns the
 * newest object as the recruit. Taken together, the asserts fit this price rule: gold is 100 + 10
 * × population + 10 × units of that class already owned. Archers also cost wood and medics cost
 * stone, each 50 + 5 × class count. The buy button locks at the unit cap and when gold falls below
 * the price.
 */
using Example;
using UnityEngine;
using Xunit;
using B = Example.Scenes.Building;

namespace Tests
{
	public class J13_Recruiting
	{
		/// <summary>
		/// A frame after each click lets the shop react before the next click.
		/// </summary>
		static GameObject Buy(string entry)
		{
			Assert.Equal("clicked " + entry, Game.Do("click " + entry));
			Loop.Run(1);
			Assert.Equal("clicked buyunit", Game.Do("click buyunit"));
			Loop.Run(1);
			return Play.Newest();
		}

		[Fact]
		public void J13_ABarracksLetsTheShopRecruitASquireThere()
		{
			Play.Start();
			// Before any squaery is built, the squire entry is hidden.
			Assert.False(Scenes.squbuy.activeSelf);
			Play.Build(B.plots[0], "build_squaery");
			Play.EndBuild();
			Assert.True(B.shopButton.activeSelf);
			Assert.Equal("clicked shopbutton", Game.Do("click shopbutton"));
			Loop.Run(1);
			Assert.True(Scenes.squbuy.activeInHierarchy);
			float gold = Scenes.res.gold;
			GameObject unit = Buy("squbuy");
			Assert.Equal("squaier(Clone)", unit.name);
			// The recruit appears at the squaery on plot 0 and is not under player control.
			Assert.Equal(new Vector3(-7.1f, 0.2f, 0f), unit.transform.position);
			Assert.False(unit.GetComponent<PlayerControl>().incontrol);
			// Population 1 (the starting hero): 100 + 1 * 10, no squire yet.
			Assert.Equal(gold - 110f, Scenes.res.gold);
			// The count is 2: the starting hero plus the new squire.
			Assert.Equal(2, Scenes.flood.population);
			Assert.Equal(1, Scenes.flood.howm_squaier);
			// The next one: population 2 and one squire: 100 + 20 + 10.
			Buy("squbuy");
			Assert.Equal(gold - 110f - 130f, Scenes.res.gold);
		}

		[Fact]
		public void ArchersAlsoPayWoodAndMedicsStoneByTheirClassCount()
		{
			Play.Start();
			// The archery and infirmary start locked, so this test unlocks them directly instead
			// of buying the upgrade.
			B.buildArchery.intaractable_now = true;
			B.buildInfirmary.intaractable_now = true;
			Play.Build(B.plots[0], "build_archery");
			Play.Build(B.plots[1], "build_infirmary");
			Play.EndBuild();
			Game.Do("click shopbutton");
			float gold = Scenes.res.gold, stone = Scenes.res.stone, wood = Scenes.res.wood;
			Buy("archbuy");
			Buy("archbuy");
			// Wood 50, then 50 + 5; gold 100 + 10, then 100 + 20 + 10.
			Assert.Equal(wood - 105f, Scenes.res.wood);
			Assert.Equal(gold - 240f, Scenes.res.gold);
			Buy("medbuy");
			Buy("medbuy");
			// Medics cost stone 50 and then 55, the same as archers pay in wood, and they leave
			// wood untouched.
			Assert.Equal(stone - 105f, Scenes.res.stone);
			Assert.Equal(wood - 105f, Scenes.res.wood);
			// Population 3 and 4 by then: 100 + 30, then 100 + 40 + 10.
			Assert.Equal(gold - 240f - 130f - 150f, Scenes.res.gold);
			Assert.Equal(2, Scenes.flood.howm_archer);
			Assert.Equal(2, Scenes.flood.howm_medic);
		}

		[Fact]
		public void RecruitsAppearAtOneOfTheirClassBuildings()
		{
			// Three plots are used below.
			Play.Start(3);
			B.buildWizardy.intaractable_now = true;
			Play.Build(B.plots[0], "build_squaery");
			Play.Build(B.plots[1], "build_wizardy");
			Play.Build(B.plots[2], "build_wizardy");
			Play.EndBuild();
			Game.Do("click shopbutton");
			for (int i = 0; i < 6; i++)
			{
				Vector3 p = Buy("wizbuy").transform.position;
				// Every recruit lands at one of the two wizardy plots, x -3.9 or 2.5, and never at
				// the squaery.
				Assert.True(Mathf.Abs(p.x + 3.9f) < 0.01f || Mathf.Abs(p.x - 2.5f) < 0.01f);
				Assert.Equal(0.2f, p.y, 3);
			}
		}

		[Fact]
		public void TheBuyButtonLocksAtTheUnitCapOrWhenShortOfItsPrice()
		{
			Play.Start();
			Play.Build(B.plots[0], "build_squaery");
			Play.EndBuild();
			Game.Do("click shopbutton");
			Game.Do("click squbuy");
			// Filling the population up to the friend cap locks the button; the assert below shows
			// the cap is 50 here.
			Scenes.flood.population = Scenes.flood.maxFREND_UNIT;
			Loop.Run(1);
			Assert.Equal("buyunit is not interactable", Game.Do("click buyunit"));
			// Even a tap that gets through recruits nobody.
			Scenes.Building.buyUnit.GetComponent<buy_sold_buybutt>().click();
			Assert.Equal(50, Scenes.flood.population);
			Assert.Equal(0, Scenes.flood.howm_squaier);
			// Population 1: the base 100 and 10 a unit.
			Scenes.flood.population = 1;
			// Gold of 109 is one short of the 110 price and locks the button. With exactly 110 the
			// purchase goes through and leaves 0, so gold equal to the price is enough.
			Scenes.res.gold = 109f;
			Loop.Run(1);
			Assert.Equal("buyunit is not interactable", Game.Do("click buyunit"));
			Scenes.res.gold = 110f;
			Loop.Run(1);
			Assert.Equal("clicked buyunit", Game.Do("click buyunit"));
			Assert.Equal(0f, Scenes.res.gold);
		}
	}
}
