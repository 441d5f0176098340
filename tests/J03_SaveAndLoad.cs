/*
 * Plays a save in one run and a load in the next, and checks when the save button may be shown.
 * Run 1 wins wave 1, adds loot and saves. The expected saved amounts are a tenth of charflood's
 * arrival counters. PlayerPrefs.Reload followed by a fresh boot makes run 2 read what run 1
 * stored. Loading must add the saved amounts to the stock already held without counting them as
 * arrivals. The other tests set charflood fields by hand to trace the save arithmetic and the
 * rules that hide the button.
 */
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J03_SaveAndLoad
	{
		/// <summary>
		/// These are methods, not cached fields, so every use looks the script up again; run 2
		/// relies on this after the reboot.
		/// </summary>
		static charflood Flood() { return Game.Script<charflood>("CONC"); }
		static resurs Res() { return Game.Script<resurs>("resurs"); }

		[Fact]
		public void J03_RunOneSavesATenthRunTwoLoadsItAndIncomeStaysAsItWas()
		{
			// Run 1: wave 1 won, the wave's loot, then save.
			Game.Boot();
			Menu.StartRound();
			// At round start the wave is 1, and the third test shows wave 1 keeps the button
			// hidden.
			Assert.True(Game.Script<Scale_view>("save_but").hide);
			Game.Do("set CONC.charflood.WIN true");
			Res().gold += 2000f; Res().stone += 600f; Res().wood += 1100f;
			// Twelve frames let the win be handled before the button is expected to show.
			Game.Do("frames 12");
			Assert.False(Game.Script<Scale_view>("save_but").hide);
			// Each expected value is a tenth of what arrived, for example goldariv 500 gives 50 in
			// the second test.
			float gold = Flood().goldariv / 10, stone = Flood().stoneariv / 10, wood = Flood().woodariv / 10;
			Assert.Equal("clicked save_but", Game.Do("click save_but"));
			Game.Do("frames 1");
			// After one frame the saved button is gone from the scene, not merely hidden.
			Assert.Null(Loop.Find("save_but"));
			Assert.Equal(gold, PlayerPrefs.GetFloat("gold"));
			// A first save writes wave 2.
			Assert.Equal(2, PlayerPrefs.GetInt("wave"));

			// Run 2, from the saved file: Load is offered, the wave can be chosen up to the saved one.
			PlayerPrefs.Reload();
			// Booting the scenes after Reload starts the menu from the stored prefs.
			Scenes.Boot();
			Loop.Run(12);
			Menu.ToOptions();
			Assert.True(Loop.Find("load").activeInHierarchy);
			// Two ups stop at the saved wave 2, two downs stop at 1, and one more up returns to 2,
			// which the label shows.
			Game.Do("click wave_up");
			Game.Do("click wave_up");
			Assert.Equal(2, Flood().wave_num);
			Game.Do("click wave_down");
			Game.Do("click wave_down");
			Assert.Equal(1, Flood().wave_num);
			Game.Do("click wave_up");
			Assert.Equal("2", Loop.Find("wave_text").GetComponent<UnityEngine.UI.Text>().text);

			// The arrival counters are taken before the load so the checks below can show the load
			// leaves them unchanged.
			float goldariv = Flood().goldariv, stoneariv = Flood().stoneariv, woodariv = Flood().woodariv;
			float had = Res().gold, hadStone = Res().stone, hadWood = Res().wood;
			Assert.Equal("clicked load", Game.Do("click load"));
			// Clicking load swaps the load button for the loading indicator.
			Assert.True(Loop.Find("loading").activeSelf);
			Assert.False(Loop.Find("load").activeSelf);
			Game.Do("frames 12");
			Assert.Equal(had + gold, Res().gold);
			Assert.Equal(hadStone + stone, Res().stone);
			Assert.Equal(hadWood + wood, Res().wood);
			// Restored stock is not income.
			Assert.Equal(goldariv, Flood().goldariv);
			Assert.Equal(stoneariv, Flood().stoneariv);
			Assert.Equal(woodariv, Flood().woodariv);

			// Start hides the indicator and the round begins at the chosen wave 2.
			Game.Do("click start");
			Assert.False(Loop.Find("loading").activeSelf);
			Assert.Equal(2, Flood().wave_num);
		}

		[Fact]
		public void SaveAddsATenthToTheSavedAmountsAndTheWaveGoesUpOneAtMost()
		{
			Game.Boot();
			// Calling click directly skips the button's visibility rules.
			Menu.StartRound();
			// No save yet: wave 2 is written whatever the wave.
			Flood().wave_num = 5; Flood().goldariv = 500f; Flood().stoneariv = 200f; Flood().woodariv = 300f;
			Game.Script<save_mode_but>("save_but").click();
			Assert.Equal(2, PlayerPrefs.GetInt("wave"));
			// No earlier save, so gold is only the tenth: 500 / 10 = 50.
			Assert.Equal(50f, PlayerPrefs.GetFloat("gold"));

			Game.Boot();
			// With 10 gold already saved, the same save gives 10 + 500 / 10 = 60.
			PlayerPrefs.SetFloat("gold", 10f);
			PlayerPrefs.SetInt("wave", 2);
			Menu.StartRound();
			Flood().wave_num = 5; Flood().goldariv = 500f; Flood().stoneariv = 200f; Flood().woodariv = 300f;
			Game.Script<save_mode_but>("save_but").click();
			Assert.Equal(60f, PlayerPrefs.GetFloat("gold"));
			// The expected 20 and 30 are just the tenths of 200 and 300.
			Assert.Equal(20f, PlayerPrefs.GetFloat("stone"));
			Assert.Equal(30f, PlayerPrefs.GetFloat("wood"));
			// The saved wave 2 becomes 3, even though wave_num is 5.
			Assert.Equal(3, PlayerPrefs.GetInt("wave"));
		}

		[Fact]
		public void SaveIsHiddenOnWaveOneDuringAnAttackAndInControlMode()
		{
			Game.Boot();
			Menu.StartRound();
			Scale_view view = Game.Script<Scale_view>("save_but");
			// Each change is followed by a frame so the view can reapply its rules.
			Game.Do("frames 1");
			Assert.True(view.hide);
			Flood().wave_num = 2;
			Game.Do("frames 1");
			Assert.False(view.hide);
			Flood().ATTACK = true;
			Game.Do("frames 1");
			Assert.True(view.hide);
			// During an attack the button is also moved to (-1000, -1000).
			Assert.Equal(new Vector3(-1000f, -1000f, 0f), view.transform.position);
			Flood().ATTACK = false;
			Flood().controlmod = true;
			Game.Do("frames 1");
			Assert.True(view.hide);
		}
	}
}
