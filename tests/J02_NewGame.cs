/*
 * Checks what the start button does once the options show: one player gets one hero (squire or
 * wizard) at (0, 4), 150 gold paid once, and the joystick and camera aimed at it; the two-player
 * box instead gives two heroes, no gold, and only one under control. A second tap adds nothing.
 * Each test boots afresh with a seed, so the random hero pick repeats.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J02_NewGame
	{
		// Spawned heroes: copies of the hero prefabs (the build view's hidden unit carries PlayerControl too).
		static PlayerControl[] Heroes()
		{
			// The "(Clone)" suffix keeps only spawned copies, leaving out the scene's own
			// Player-tagged objects.
			return System.Array.FindAll(Object.FindObjectsOfType<PlayerControl>(), p => p.tag == "Player" && p.name.EndsWith("(Clone)"));
		}

		[Fact]
		public void J02_StartGivesOneHeroAnd150GoldOnce()
		{
			Game.Boot(3);
			Menu.ToOptions();
			// Gold is read before the tap, so the 150 is checked as a difference.
			float gold = Game.Script<resurs>("resurs").gold;

			Assert.Equal("clicked start", Game.Do("click start"));
			Game.Do("frames 1");
			PlayerControl[] heroes = Heroes();
			Assert.Single(heroes);
			Assert.Contains(heroes[0].name, new[] { "squaier(Clone)", "wizard(Clone)" });
			Assert.Equal(new Vector3(0f, 4f, 0f), heroes[0].transform.position);
			Assert.True(heroes[0].start_char);
			Assert.Equal(gold + 150f, Game.Script<resurs>("resurs").gold);
			Assert.Equal(1, Game.Script<charflood>("CONC").population);
			Assert.Same(heroes[0].transform, Game.Script<Joy>("joystick").target);
			Assert.Same(heroes[0].transform, Game.Script<CameraControl>("Main Camera").target);
			// Either help object is accepted, matching either hero class.
			Assert.True(Game.Script<charflood>("CONC").GM_halp_sq.activeSelf || Game.Script<charflood>("CONC").GM_halp_wiz.activeSelf);
			Assert.True(Loop.Find("options").GetComponent<Animator>().GetBool("hide"));

			// A second tap spawns nothing and pays nothing.
			Game.Do("click start");
			Game.Do("frames 1");
			Assert.Single(Heroes());
			Assert.Equal(gold + 150f, Game.Script<resurs>("resurs").gold);
		}

		[Fact]
		public void TwoPlayerBoxGivesTwoHeroesTheSecondNotUnderControlAndNoGold()
		{
			Game.Boot(3);
			Menu.ToOptions();
			// Each click flips can2p, which starts off: on, off, then on again after the third
			// click.
			Game.Do("click twoplayers_check");
			Game.Do("click twoplayers_check");
			Assert.False(Game.Script<charflood>("CONC").can2p);
			Game.Do("click twoplayers_check");
			Assert.True(Game.Script<charflood>("CONC").can2p);
			Assert.True(Loop.Find("twoplayers_check").GetComponent<Animator>().GetBool("chek"));
			float gold = Game.Script<resurs>("resurs").gold;

			Game.Do("click start");
			Game.Do("frames 1");
			PlayerControl[] heroes = Heroes();
			Assert.Equal(2, heroes.Length);
			Assert.Equal(2, Game.Script<charflood>("CONC").population);
			// With two heroes the 150 gold bonus is not paid.
			Assert.Equal(gold, Game.Script<resurs>("resurs").gold);
			Transform first = Game.Script<Joy>("joystick").target;
			Assert.Same(first, Game.Script<CameraControl>("Main Camera").target);
			// The array's order says nothing about control, so the second hero is whichever one
			// the joystick does not target.
			PlayerControl second = heroes[0].transform == first ? heroes[1] : heroes[0];
			Assert.NotSame(first, second.transform);
			Assert.False(second.incontrol);
			Assert.True(second.start_char && first.GetComponent<PlayerControl>().start_char);

			Game.Do("click start");
			Game.Do("frames 1");
			Assert.Equal(2, Heroes().Length);
		}

		[Fact]
		public void OnePlayerStartsOnlyAsSquireOrWizard()
		{
			HashSet<string> seen = new HashSet<string>();
			// Both names must turn up across the twelve seeds, and no other name.
			for (int seed = 1; seed <= 12; seed++)
			{
				Game.Boot(seed);
				Menu.ToOptions();
				Game.Do("click start");
				seen.Add(Heroes()[0].name);
			}
			Assert.Equal(new HashSet<string> { "squaier(Clone)", "wizard(Clone)" }, seen);
		}
	}
}
