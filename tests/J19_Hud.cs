using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class J19_Hud
	{
		static PlayerControl StartOne()
		{
			Game.Boot(2);
			Game.Do("set logo.logo_scr.begin true");
			Game.Do("frames 1");
			Game.Do("click start");
			Game.Do("set concstarter.concstarter_scr.concstart true");
			Game.Do("frames 1");
			return Scenes.joystick.GetComponent<Joy>().target.GetComponent<PlayerControl>();
		}

		[Fact]
		public void J19_Hud_BarsIconsAndPopulationFollowTheGame()
		{
			PlayerControl hero = StartOne();
			Game.Do("set CONC.charflood.maxFREND_UNIT 12");
			// The opening zoom out to the build view: the status bars go with it.
			Game.Do("frames 110");
			Assert.Equal("1/12", Scenes.hudPopulation.GetComponent<Text>().text);
			Assert.False(Loop.Find("hpbar").activeInHierarchy);

			// A tap on the hero's icon takes it: the view zooms in and its bars show again.
			HealthBar bar = Game.Script<HealthBar>("hpbar");
			float h = bar.h;
			char_icon_scr icon = hero.GetComponentInHero<char_icon_scr>();
			Heroes.Tap(icon.transform.position.x, icon.transform.position.y);
			Game.Do("frames 50");
			Assert.True(Loop.Find("hpbar").activeInHierarchy);

			// The status bar climbs 0.001 a frame toward hp/hpMAX * 0.2, and falls after a hit.
			Assert.InRange(bar.h - h, 0.045f, 0.05f);
			Assert.Equal(bar.h, bar.healthBar.localScale.x, 4);
			// The hero's own bar follows the same way, at 0.15: full by now.
			php_scr php = hero.GetComponentInHero<php_scr>();
			Assert.InRange(php.h, 0.149f, 0.151f);
			hero.hp = 25f; hero.hpREG = 0f;
			Game.Do("frames 100");
			Assert.InRange(bar.h, 0.045f, 0.055f);
			Assert.InRange(php.h, 0.049f, 0.051f);

			// Back in the build view the portrait icons show once the icon toggle is on, with the level.
			Game.Do("click changbut");
			Game.Do("frames 100");
			Assert.False(icon.anim.GetBool("see"));
			Game.Do("click charicon_butt");
			Game.Do("frames 1");
			Assert.True(icon.anim.GetBool("see"));
			Assert.Equal(1, icon.animlvl.parameters["lvl"]);

			// A shield given to the hero shows on its meter.
			hero.shield_baff = 12f;
			hero.recolsield = true;
			Game.Do("frames 1");
			Assert.True(hero.GetComponentInHero<shieldpol_scr>().GetComponent<Animator>().GetBool("s3"));

			// The flag icon toggle flips the flag hp view.
			Game.Do("click flagicon_butt");
			Assert.True(Scenes.flood.flagHPvis);
		}
	}

	public class HudRules
	{
		[Fact]
		public void ShieldMeter_LosesAPointEvery41FramesAndShowsItInStepsOfFive()
		{
			GameObject hero = new GameObject("hero");
			PlayerControl pc = hero.AddComponent<PlayerControl>();
			GameObject meter = new GameObject("meter");
			Animator anim = meter.AddComponent<Animator>();
			shieldpol_scr s = meter.AddComponent<shieldpol_scr>();
			s.plcon = hero.transform;
			pc.shield_baff = 11f;
			Loop.Run(1);
			Assert.Equal(10f, pc.shield_baff);
			Assert.True(anim.GetBool("2"));
			Loop.Run(41);
			Assert.Equal(9f, pc.shield_baff);
			Assert.True(anim.GetBool("s2"));
			pc.shield_baff = -3f;
			Loop.Run(1);
			Assert.Equal(0f, pc.shield_baff);
			Assert.True(anim.GetBool("s0"));
		}

		[Fact]
		public void HeroHpBar_GoesWhileMovingAndStopsWithinItsDeadband()
		{
			GameObject hero = new GameObject("hero");
			PlayerControl pc = hero.AddComponent<PlayerControl>();
			pc.hpREG = 0f; pc.hp = 10f;
			GameObject bar = new GameObject("php");
			Animator anim = bar.AddComponent<Animator>();
			php_scr p = bar.AddComponent<php_scr>();
			p.user = hero.transform;
			Loop.Run(1);
			Assert.True(anim.GetBool("go"));
			Loop.Run(10);
			Assert.False(anim.GetBool("go"));
			Assert.Equal(p.h, bar.transform.localScale.x, 4);
		}
	}

	static class HeroParts
	{
		// A HUD part carried by a hero (a child of it).
		public static T GetComponentInHero<T>(this PlayerControl hero) where T : Component
		{
			foreach (GameObject g in Loop.Objects())
				if (g.transform.parent == hero.transform && g.GetComponent<T>() != null) return g.GetComponent<T>();
			return null;
		}
	}
}
