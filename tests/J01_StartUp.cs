using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J01_StartUpAndMenus
	{
		[Fact]
		public void J01_SplashLoadsTheGameOnTheTwelfthFrameAndEscapeQuits()
		{
			Game.Fresh();
			Scenes.Boot();
			Loop.Run(11);
			Assert.Null(Loop.Find("CONC"));
			Assert.NotNull(Loop.Find("Canvas").GetComponent<MenuScript>());
			Loop.Run(1);
			Assert.NotNull(Loop.Find("CONC"));
			Assert.Null(Loop.Find("Canvas").GetComponent<MenuScript>());

			Game.Do("key Escape");
			Assert.True(Loop.quit);
		}
	}
}
