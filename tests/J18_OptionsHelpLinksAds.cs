/*
 * Checks the options board, the help board, the link and the ad buttons, and the army-size and
 * volume settings. The link and ad calls show up only as printed lines, so the first test sends
 * console output to a StringWriter and searches it. While the options board is open, other castle
 * buttons are locked, and closing it unlocks them. The setting buttons are numbered 0 to 4: voise
 * v sets volume v × 0.25, music3 gives 75, and maxsize v picks a pair of unit caps from a table.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class J18_OptionsHelpLinksAds
	{
		static charflood Flood() { return Game.Script<charflood>("CONC"); }

		[Fact]
		public void J18_OptionsBoardHelpLinksAndAds()
		{
			// The old writer is kept so the finally block can restore console output for later
			// tests.
			TextWriter console = Console.Out;
			StringWriter printed = new StringWriter();
			Console.SetOut(printed);
			try
			{
				Game.Boot();
				Menu.StartRound();
				// An ad is shown as soon as the round starts.
				Assert.Contains("Appodeal.show 1", printed.ToString());
				Assert.True(Loop.Find("halposhayka").activeSelf);

				// Options: the board opens and the castle's buttons lock.
				Game.Do("click option_but");
				Assert.True(Loop.Find("option_board").activeSelf);
				Assert.True(Loop.Find("option_fon").activeSelf);
				Assert.True(Loop.Find("statusique").GetComponent<Scale_view>().hide);
				// With the board open, the link and options buttons are locked.
				Assert.Equal("url_but is not interactable", Game.Do("click url_but"));
				Assert.Equal("option_but is not interactable", Game.Do("click option_but"));

				Game.Do("click music3");
				Game.Do("click voise1");
				Game.Do("click maxsize2");
				// Three frames let the animators and the audio source take up the new settings.
				Game.Do("frames 3");
				Assert.Equal(75, Flood().musicMAX);
				Assert.Equal(25, Flood().voiseMAX);
				// maxsize2 gives a friend cap of 50, as in the table of the next test.
				Assert.Equal(50, Flood().maxFREND_UNIT);
				Assert.True(Loop.Find("music3").GetComponent<Animator>().GetBool("yelo"));
				Assert.True(Loop.Find("music4").GetComponent<Animator>().GetBool("gray"));
				Assert.True(Loop.Find("music_value").GetComponent<Animator>().GetBool("75p"));
				Assert.Equal(0.25f, Loop.Find("voice").GetComponent<AudioSource>().volume);

				Game.Do("click option_close");
				Assert.False(Loop.Find("option_board").activeSelf);
				// Closing the board makes save_but interactable again.
				Assert.True(Loop.Find("save_but").GetComponent<Button>().interactable);

				// Help: the board in the chosen language; "no hints" removes every hint.
				Game.Do("click halp_but");
				Assert.True(Loop.Find("halp").activeSelf);
				Assert.False(Loop.Find("halp_but").activeSelf);
				Game.Do("click halp_eng");
				Assert.True(Loop.Find("halp").GetComponent<Animator>().GetBool("eng"));
				Assert.False(Loop.Find("halp").GetComponent<Animator>().GetBool("rus"));
				Game.Do("click offhalp");
				Game.Do("frames 1");
				Assert.Null(Loop.Find("GM_halp_sq"));
				Assert.Null(Loop.Find("offhalp"));
				// After the hints are removed, charflood's hint field points at the same object as
				// trash_halp.
				Assert.Same(Flood().trash_halp, Flood().GM_halp_sq);

				Game.Do("click url_but");
				// The link and ad buttons are checked only through their printed calls.
				Assert.Contains("OpenURL http://example.com/", printed.ToString());
				Game.Do("click rekl_but");
				Assert.Contains("AdBuddiz.ShowAd", printed.ToString());
			}
			finally { Console.SetOut(console); }
		}

		[Fact]
		public void ArmySizeButtonsSetTheEnemyAndFriendCaps()
		{
			Game.Boot();
			Menu.StartRound();
			Game.Do("click option_but");
			// The two caps differ only at size 0: 13 enemies and 12 friends.
			int[] enemy = { 13, 25, 50, 75, 100 }, friend = { 12, 25, 50, 75, 100 };
			for (int v = 0; v < 5; v++)
			{
				Game.Do("click maxsize" + v);
				Assert.Equal(enemy[v], Flood().maxENEMY_UNIT);
				Assert.Equal(friend[v], Flood().maxFREND_UNIT);
				Game.Do("frames 1");
				// A frame later the chosen size button is not grey.
				Assert.False(Loop.Find("maxsize" + v).GetComponent<Animator>().GetBool("gray"));
			}
		}

		[Fact]
		public void VoiceVolumeIsTheSettingsShareOfTheStartVolumeAndHolds()
		{
			Game.Boot();
			Menu.StartRound();
			AudioSource voice = Loop.Find("voice").GetComponent<AudioSource>();
			// Volume starts at 0.5, so voise2 leaves it unchanged.
			Assert.Equal(0.5f, voice.volume);
			Game.Do("click option_but");
			float[] volume = { 0f, 0.25f, 0.5f, 0.75f, 1f };
			for (int v = 0; v < 5; v++)
			{
				Game.Do("click voise" + v);
				// Five frames pass before each check, so the volume must still hold after the
				// setting is applied.
				Game.Do("frames 5");
				Assert.Equal(volume[v], voice.volume);
			}
		}
	}
}
