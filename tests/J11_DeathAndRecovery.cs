using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J11_DeathAndRecovery
	{
		// A dead hero carried into the first bed by the medic under control; the board opens.
		static PlayerControl LayDown()
		{
			Heroes.Start();
			Game.Do("frames 10");
			PlayerControl medic = Heroes.Spawn(Scenes.medicPrefab, 2f, 3f);
			Heroes.Pick(medic.gameObject);
			Assert.Equal(4, medic.napr);
			PlayerControl hero = Heroes.Spawn(Scenes.squaierPrefab, medic.transform.position.x - 0.3f, medic.transform.position.y);
			hero.hp = 0f;
			Game.Do("frames 2");
			Assert.True(hero.dead);
			// The carry: the grab clip switches on the drag zone it faces, which finds the body; at the clip's end the
			// medic turns round and drags it behind.
			Assert.Equal("clicked med_skill3", Game.Do("click med_skill3"));
			Game.Do("set medic(Clone)/zhvozL.GameObject.active true");
			Game.Do("set medic(Clone).PlayerControl.USEsk3 true");
			Game.Do("frames 1");
			Game.Do("set medic(Clone).PlayerControl.USEsk3 false");
			Game.Do("set medic(Clone).PlayerControl.STAP_ME true");
			Game.Do("frames 1");
			Game.Do("set medic(Clone).PlayerControl.STAP_ME false");
			Assert.True(medic.GetComponent<AImedic1>().tashim_maslynoo);
			// The stick moves it along one axis at a time: right under the bed, then up until the body lies in it.
			float y = medic.transform.position.y;
			Heroes.Drag(60f, 30f, 6);
			Assert.Equal(y, medic.transform.position.y, 3);
			for (int i = 0; i < 100 && medic.transform.position.x < 2.95f; i++) Heroes.Drag(30f, 0f, 1);
			for (int i = 0; i < 100 && !hero.inbed; i++) Heroes.Drag(0f, 30f, 1);
			Assert.False(medic.GetComponent<AImedic1>().tashim_maslynoo);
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
