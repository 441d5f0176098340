using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The player's way through the intro, as the start takes it: a tap on the title, the clips that end it.
	static class Menu
	{
		public static void ToOptions()
		{
			Assert.Equal("clicked menu", Game.Do("click menu"));
			Game.Do("frames 1");
			Game.Do("set menu.menu_scr.hided true");
			Game.Do("set logo.logo_scr.begin true");
			Game.Do("frames 2");
		}

		public static void StartRound()
		{
			ToOptions();
			Assert.Equal("clicked start", Game.Do("click start"));
			Game.Do("set concstarter.concstarter_scr.concstart true");
			// The camera's opening zoom-out to the castle view takes its frames.
			Game.Do("frames 100");
		}
	}

	public class J01_StartUpAndMenus
	{
		[Fact]
		public void J01_SplashLoadsTheGameTheMenuStartsTheRoundAndEscapeQuits()
		{
			Game.Fresh();
			Screen.orientation = ScreenOrientation.Unknown;
			Scenes.Boot();
			Loop.Run(11);
			Assert.Null(Loop.Find("CONC"));
			Loop.Run(1);
			Assert.NotNull(Loop.Find("CONC"));
			Assert.Null(Loop.Find("Canvas").GetComponent<MenuScript>());

			// The title is frozen until tapped; then the background runs and the menu plays "start".
			Game.Do("frames 1");
			Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
			Assert.Equal(new Vector3(640f, 360f, 0f), Loop.Find("menu").transform.position);
			Assert.Equal(0f, Loop.Find("fon").GetComponent<Animator>().speed);
			Game.Do("click menu");
			Game.Do("frames 1");
			Assert.Equal(1f, Loop.Find("fon").GetComponent<Animator>().speed);
			Assert.True(Loop.Find("menu").GetComponent<Animator>().GetBool("start"));
			Game.Do("set menu.menu_scr.hided true");
			Game.Do("frames 1");
			Assert.False(Loop.Find("menu").activeSelf);

			// The intro's last frame: the start menu is offered, the intro removed; no save, so no Load.
			Game.Do("set logo.logo_scr.begin true");
			Game.Do("frames 1");
			Assert.True(Loop.Find("options").activeInHierarchy);
			Assert.True(Loop.Find("start").activeInHierarchy);
			Assert.False(Loop.Find("load").activeSelf);
			Assert.Null(Loop.Find("logo"));
			Assert.Null(Loop.Find("intro_rex"));

			Assert.Equal("clicked start", Game.Do("click start"));
			Canvas status = Game.Script<concstarter_scr>("concstarter").status;
			Assert.False(status.enabled);
			Game.Do("set concstarter.concstarter_scr.concstart true");
			Game.Do("frames 1");
			Assert.True(status.enabled);
			Assert.False(Loop.Find("concstarter").activeSelf);

			Assert.Equal("key Escape; the game quit", Game.Do("key Escape"));
			Assert.True(Loop.quit);
		}

		[Fact]
		public void SplashButtonsLoadTheGameAtOnceOrQuit()
		{
			Game.Fresh();
			Scenes.Boot();
			Loop.Run(2);
			Assert.Equal("clicked Start", Game.Do("click Start"));
			Loop.Run(1);
			Assert.NotNull(Loop.Find("CONC"));

			Scenes.Boot();
			Loop.Run(2);
			Game.Do("click Exit");
			Assert.True(Loop.quit);
		}

		[Fact]
		public void ReplaceLoadsTheGameSceneAgain()
		{
			Game.Boot();
			Menu.StartRound();
			charflood before = Game.Script<charflood>("CONC");
			Game.Do("set replace.replacescr.exit true");
			Game.Do("frames 1");
			Assert.True(before == null);
			Assert.NotNull(Loop.Find("CONC"));
			Assert.NotNull(Loop.Find("logo"));
		}
	}
}
