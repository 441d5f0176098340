using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J11_DeathAndRecovery
	{
		// A dead hero laid in the first bed (as the medic carries it there); the board opens.
		static PlayerControl LayDown()
		{
			Heroes.Start();
			PlayerControl hero = Heroes.Spawn(Scenes.squaierPrefab, -6f, -6f);
			hero.needEnemy = false;
			hero.hp = 0f;
			Game.Do("frames 2");
			Assert.True(hero.dead);
			hero.transform.position = Scenes.beds[0].transform.position;
			Game.Do("frames 1");
			return hero;
		}

		[Fact]
		public void J11_ADeadHeroInABedOpensTheHeartBoardAndTheHeartsGiveItsHp()
		{
			PlayerControl hero = LayDown();
			beg_waitzone_sc bed = Scenes.beds[0].GetComponent<beg_waitzone_sc>();
			Assert.True(bed.zanyato);
			Assert.True(hero.inbed);
			Assert.True(Scenes.heartBoard.activeSelf);
			Assert.False(Scenes.herocon.GetComponent<Canvas>().enabled);
			Assert.Equal(hero.transform, Scenes.heartCrov.nominant);

			// The board's clips: reset, then go; six taps on the first heart; the timer runs out.
			Game.Do("set readygo.readygo_sc.closethisbuullshit true");
			Game.Do("frames 1");
			Game.Do("set readygo.readygo_sc.closethisbuullshit false");
			Game.Do("set readygo.readygo_sc.GO true");
			Game.Do("frames 1");
			Game.Do("set readygo.readygo_sc.GO false");
			for (int i = 0; i < 6; i++) Assert.Equal("clicked heart1", Game.Do("click heart1"));
			Game.Do("set heart_timer.heart_timer.time 0");
			Game.Do("frames 1");
			// 1/6 + 2/6 + ... + 6/6 = 3.5 hp: alive again, and the bed is free.
			Assert.True(Scenes.heartCrov.END);
			Game.Do("frames 1");
			Assert.Equal("heart1 is not interactable", Game.Do("click heart1"));
			Assert.Equal(3.5f, hero.hp, 1);
			Assert.False(hero.dead);
			Assert.False(bed.zanyato);
			Assert.Equal("+3.5hp", Scenes.heartCrov.nagrade.GetComponent<UnityEngine.UI.Text>().text);
			// The close clip: the board goes, the controls come back.
			Game.Do("set close.closegamescript.close true");
			Game.Do("frames 1");
			Assert.False(Scenes.heartBoard.activeSelf);
			Assert.True(Scenes.herocon.GetComponent<Canvas>().enabled);
		}

		// The hearts' total replaces hp (it is not added), each lost heart takes 100 off, so the unit may stay dead.
		[Fact]
		public void LostHeartsTakeAHundredEach()
		{
			PlayerControl hero = LayDown();
			Game.Do("set readygo.readygo_sc.GO true");
			Game.Do("frames 1");
			Game.Do("set readygo.readygo_sc.GO false");
			for (int i = 0; i < 3; i++) Game.Do("click heart2");
			Game.Do("set heart2.heart_scr.lose true");
			Game.Do("set heart_timer.heart_timer.time 0");
			Game.Do("frames 1");
			Assert.Equal(1f - 100f, hero.hp, 2);
			Assert.True(Scenes.beds[0].GetComponent<beg_waitzone_sc>().zanyato);
		}
	}
}
