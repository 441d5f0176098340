using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class J16_ResourcesAndMinigames
	{
		// The start's hero: `click start` after the intro's clip spawns one from the prefabs.
		static PlayerControl StartGame(int seed = 1)
		{
			Game.Boot(seed);
			Game.Do("frames 8");
			Game.Do("set logo.logo_scr.begin true");
			Game.Do("frames 1");
			Game.Do("click start");
			Game.Do("frames 2");
			return Object.FindObjectsOfType<PlayerControl>().First(p => p.tag == "Player");
		}

		// The wave is won: charflood's win shows the minigames (vsempoint).
		static void EndWave()
		{
			Scenes.flood.WIN = true;
			Game.Do("frames 2");
		}

		// The board's ready-go clip: GO for a frame.
		static void Go(string board)
		{
			Game.Do("frames 12");
			Game.Do("set " + board + "_readygo.readygo_sc.GO true");
			Game.Do("frames 1");
			Game.Do("set " + board + "_readygo.readygo_sc.GO false");
		}

		// A hero's probe (its hitbox, tagged opengameer) held on a trainer's zone.
		static void Probe(PlayerControl hero, GameObject zone)
		{
			GameObject probe = Scenes.Obj("probe", null, zone.transform.position.x, zone.transform.position.y);
			probe.tag = "opengameer";
			Scenes.Box(probe, 0.5f, 0.5f, true);
			melescriptP hit = probe.AddComponent<melescriptP>();
			hit.disable = true;
			hit.user = hero.transform;
			hit.ME = probe;
			Game.Do("frames 2");
			Object.Destroy(probe);
			Game.Do("frames 1");
		}

		static PlayerControl Hero(GameObject prefab, string className)
		{
			GameObject g = (GameObject)Object.Instantiate(prefab, new Vector3(0f, 4f, 0f), Quaternion.identity);
			g.SetActive(true);
			PlayerControl pc = g.GetComponent<PlayerControl>();
			pc.class_name = className;
			return pc;
		}

		static string Reward(string board) { return Loop.Find(board + "_reward").GetComponent<Text>().text; }

		[Fact]
		public void J16_QuarryPaysPerPulseItsBoardSetsTheSpeedAndATrainerGivesTheHeroABonus()
		{
			PlayerControl hero = StartGame();
			quarry_resup quarry = Scenes.quarry.GetComponent<quarry_resup>();
			Scenes.startBut.GetComponent<start_button_click_sc>().click();
			Game.Do("set quarry.quarry_resup.gimires true");
			Game.Do("frames 1");
			Assert.Equal(5f, Scenes.res.stone);

			EndWave();
			Assert.Equal(0f, quarry.animspeed);
			Assert.True(Scenes.quarryGame.activeInHierarchy);

			// A tap on the quarry's game button (readtar sets Onclick).
			Game.Do("set quarry_game.quaryy_minigame.Onclick true");
			Game.Do("frames 1");
			Assert.True(Scenes.quarryBoard.activeSelf);
			Assert.False(Scenes.controlUI.enabled);
			Go("quarry");
			for (int i = 0; i < 5; i++) Game.Do("click bucket");
			Game.Do("frames 400");
			Assert.Equal("Stone X1.02", Reward("quarry"));
			Assert.Equal(308f / 600f, quarry.animspeed);
			Game.Do("set quarry_close.closegamescript.close true");
			Game.Do("frames 1");
			Assert.False(Scenes.quarryBoard.activeSelf);
			Assert.True(Scenes.controlUI.enabled);

			// The squire trainer: the hero's probe opens its board; a lost round gives the hero a bonus.
			Probe(hero, Scenes.squireZone);
			Assert.True(Scenes.squireBoard.activeSelf);
			Go("squire");
			Game.Do("frames 400");
			Game.Do("set target_head.gerpoint.timeover true");
			Game.Do("set target_head.gerpoint.ATTACK true");
			Game.Do("frames 2");
			Assert.True(hero.adishinBON > 0);
			Assert.Equal(1, hero.adishinBONX);

			// The next wave: the quarry keeps the board's speed.
			Scenes.startBut.GetComponent<start_button_click_sc>().click();
			Game.Do("frames 1");
			Assert.Equal(308f / 600f, quarry.animspeed);
		}
	}
}
