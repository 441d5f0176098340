using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using B = Example.Scenes.Building;

namespace Tests
{
	public class J15_LevelUpAndStats
	{
		static PlayerControl Hero() { return Scenes.joystick.GetComponent<Joy>().target.GetComponent<PlayerControl>(); }

		// A round started and its hero picked by a tap on its icon: the view closes in on it and the stats show.
		static PlayerControl Start()
		{
			Play.Start();
			PlayerControl hero = Hero();
			Heroes.Tap(hero.transform.position.x, hero.transform.position.y + 0.4f);
			Play.Settle();
			Assert.Equal(0, Play.View.mod);
			Assert.True(B.statusCanvas.activeSelf);
			return hero;
		}

		// Start, then the stats window open and a level gained: the three cards rolled.
		static PlayerControl Rolled()
		{
			PlayerControl hero = Start();
			Game.Do("click charhar");
			hero.exp = 120f;
			Loop.Run(3);
			return hero;
		}

		static chang_upgr_char Card(int n) { return Loop.Find("card" + n).GetComponent<chang_upgr_char>(); }

		static string Label(string name) { return Loop.Find(name).GetComponent<Text>().text; }

		[Fact]
		public void J15_AHeroLevelsUpAndSpendsItsPointOnACard()
		{
			PlayerControl hero = Start();
			// The stats window (it opens only in the hero view).
			Assert.Equal("clicked charhar", Game.Do("click charhar"));
			Assert.True(B.charhar.GetComponent<charhar_op>().open);
			Assert.True(B.charWindow.GetComponent<Animator>().GetBool("open"));

			hero.exp = 120f;
			Loop.Run(3);
			Assert.Equal(2, hero.lvl);
			Assert.True(hero.point);
			Assert.Equal(200f, hero.NEXTexp);
			Assert.StartsWith("exp:20", Label("exp_lab"));
			Assert.Equal(hero.class_name + "       level2", Label("class_neme"));
			Assert.True(B.upgraddde.activeSelf);
			// Three cards rolled, each 1..16.
			Assert.InRange(hero.charpos1, 1, 16);
			Assert.InRange(hero.charpos2, 1, 16);
			Assert.InRange(hero.charpos3, 1, 16);

			int pos = hero.charpos2;
			Assert.Equal("clicked card2", Game.Do("click card2"));
			Assert.Equal(pos, hero.slot1);
			Assert.False(hero.point);
			Loop.Run(1);
			Assert.False(B.upgraddde.activeSelf);
			Assert.Equal(pos, Loop.Find("upslot1").GetComponent<upslot_changer>().pos);
		}

		[Fact]
		public void EveryCardRollsAgainOnTheNextPointAndShowsOnlyItsNewBonus()
		{
			PlayerControl hero = Rolled();
			int[] first = { hero.charpos1, hero.charpos2, hero.charpos3 };
			Game.Do("click card2");
			hero.exp = 200f;
			Loop.Run(3);
			Assert.True(hero.point);
			Assert.NotEqual(first[0], hero.charpos1);
			Assert.NotEqual(first[2], hero.charpos3);
			for (int n = 1; n <= 3; n++) Assert.Single(Card(n).GetComponent<Animator>().parameters.Values, v => (bool)v);
		}

		[Fact]
		public void TheSlotsShowThePickedHerosBonusesOnly()
		{
			Rolled();
			Game.Do("click card1");
			Loop.Run(1);
			Animator slot = Loop.Find("upslot1").GetComponent<Animator>();
			Assert.Contains(true, slot.parameters.Values);
			// A recruit, with no bonus yet, picked from the castle view.
			Game.Do("click changbut");
			Game.Do("frames 100");
			PlayerControl recruit = Heroes.Spawn(Scenes.squaierPrefab, 3f, 0f);
			Heroes.Pick(recruit.gameObject);
			Game.Do("click charhar");
			Loop.Run(1);
			Assert.Equal(recruit.transform, Scenes.joystick.GetComponent<Joy>().target);
			Assert.DoesNotContain(true, slot.parameters.Values);
		}

		// The card shows pos (its roll kept on the hero) and a click gives its bonus.
		static PlayerControl Spend(string cls, int pos)
		{
			PlayerControl hero = Hero();
			hero.class_name = cls;
			Card(1).mypoint = false;
			hero.charpos1 = pos;
			hero.point = true;
			// The cards show on the point's frame and read the hero on the next.
			Loop.Run(2);
			Card(1).click();
			return hero;
		}

		[Fact]
		public void CardBonusesFollowTheRollAndTheHerosClass()
		{
			PlayerControl h = Start();
			float hpMAX = h.hpMAX, arm = h.arm;
			Spend("squaier", 2);
			Assert.Equal(hpMAX + 50f, h.hpMAX);
			Spend("squaier", 9);
			Assert.Equal(arm + 1f, h.arm);
			Spend("squaier", 14);
			Assert.Equal(0, h.sk2up);
			Spend("archer", 15);
			Assert.Equal(15, h.bulletMAX);
			Spend("medic", 16);
			Assert.Equal(4, h.attR);
			Spend("squaier", 16);
			Assert.Equal(hpMAX + 100f, h.hpMAX);
			// Each went into the next free slot.
			Assert.Equal(new[] { 2, 9, 14, 15, 16, 16 }, new[] { h.slot1, h.slot2, h.slot3, h.slot4, h.slot5, h.slot6 });
		}

		[Fact]
		public void AnUnspentPointHoldsTheNextLevelAndLevelElevenIsMax()
		{
			PlayerControl h = Start();
			h.exp = 350f;
			Loop.Run(5);
			Assert.Equal(2, h.lvl);
			Assert.Equal(250f, h.exp);
			Spend(h.class_name, 1);
			Loop.Run(1);
			Assert.Equal(3, h.lvl);
			Assert.Equal(50f, h.exp);

			h.lvl = 11;
			h.point = false;
			h.exp = 5000f;
			Loop.Run(2);
			Assert.Equal(11, h.lvl);
			Assert.False(h.point);
			Assert.Equal("MAX", Label("exp_lab"));
		}

		[Fact]
		public void TheExtraSlotGivesItsBonusOnceTimesItsMultiplier()
		{
			PlayerControl h = Start();
			float str = h.str;
			h.adishinBON = 1;
			h.adishinBONX = 2;
			Loop.Run(3);
			Assert.Equal(str + 10f, h.str);
			Assert.True(h.adishgivd);
			Assert.Equal("x2", Label("adish_X"));
		}
	}
}
