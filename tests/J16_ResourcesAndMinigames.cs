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

		// The hero at a trainer's zone strikes: its attack clip switches its probe, the attzone child (tagged
		// opengameer), on and off.
		static void Probe(PlayerControl hero, GameObject zone)
		{
			hero.transform.position = zone.transform.position;
			Game.Do("set " + hero.name + "/attzone.GameObject.active true");
			Game.Do("frames 2");
			Game.Do("set " + hero.name + "/attzone.GameObject.active false");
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
			float stone = Scenes.res.stone;
			Game.Do("set quarry.quarry_resup.gimires true");
			Game.Do("frames 1");
			Assert.Equal(stone + 5f, Scenes.res.stone);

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

		[Fact]
		public void ProductionPaysOncePerPulseOnlyWhileNakaplAndPausesAtTheWavesEnd()
		{
			StartGame();
			quarry_resup quarry = Scenes.quarry.GetComponent<quarry_resup>(), saw = Scenes.sawmill.GetComponent<quarry_resup>();
			float stone = Scenes.res.stone, wood = Scenes.res.wood;
			// No wave running: no pay.
			Game.Do("set quarry.quarry_resup.gimires true");
			Game.Do("frames 1");
			Assert.Equal(stone, Scenes.res.stone);
			Game.Do("set quarry.quarry_resup.reload true");
			Game.Do("frames 1");
			Game.Do("set quarry.quarry_resup.reload false");

			Scenes.startBut.GetComponent<start_button_click_sc>().click();
			Game.Do("set sawmill.quarry_resup.gimires true");
			Game.Do("frames 3");
			// The pulse is latched: one pay each until reload.
			Assert.Equal(stone + 5f, Scenes.res.stone);
			Assert.Equal(wood + 1f, Scenes.res.wood);
			Game.Do("set quarry.quarry_resup.reload true");
			Game.Do("frames 1");
			Game.Do("set quarry.quarry_resup.reload false");
			Game.Do("frames 1");
			Assert.Equal(stone + 10f, Scenes.res.stone);

			EndWave();
			Assert.Equal(0f, quarry.animspeed);
			Assert.Equal(0f, saw.animspeed);
			Assert.True(Scenes.sawmillGame.activeInHierarchy);
			// The next attack, no board played: speed by type, game buttons hidden.
			Scenes.startBut.GetComponent<start_button_click_sc>().click();
			Game.Do("frames 1");
			Assert.Equal(0.5f, quarry.animspeed);
			Assert.Equal(1f, saw.animspeed);
			Assert.False(Scenes.quarryGame.activeInHierarchy);
		}

		[Fact]
		public void BucketLastsAsLongAsItsLoadAndClicksAbove400AddNone()
		{
			StartGame();
			EndWave();
			vederko_script ved = Scenes.bucket.GetComponent<vederko_script>();
			Game.Do("set quarry_game.quaryy_minigame.Onclick true");
			Go("quarry");
			// The load 80 is spent at 0.002 x frame: no click, 283 frames.
			Game.Do("frames 400");
			Assert.Equal(283, ved.awsomepos);
			Assert.Equal("Stone X0.94", Reward("quarry"));
			Assert.Equal(283f / 600f, Scenes.quarry.GetComponent<quarry_resup>().animspeed);

			// The close clips reset the round (the load is now 90) and hide the board; the next wave's end shows the
			// button again. Of 20 quick clicks only 14 lift the bucket (up to y 400) and add 3 each.
			Game.Do("set quarry_readygo.readygo_sc.closethisbuullshit true");
			Game.Do("frames 1");
			Game.Do("set quarry_readygo.readygo_sc.closethisbuullshit false");
			Game.Do("set quarry_close.closegamescript.close true");
			Game.Do("frames 1");
			Game.Do("set quarry_close.closegamescript.close false");
			Assert.False(Scenes.quarryGame.activeInHierarchy);
			Scenes.startBut.GetComponent<start_button_click_sc>().click();
			Game.Do("frames 1");
			EndWave();
			Game.Do("set quarry_game.quaryy_minigame.Onclick true");
			Go("quarry");
			for (int i = 0; i < 20; i++) Game.Do("click bucket");
			Assert.Equal(90f - 0.002f + 14 * 3f, ved.clikload, 3);
			Game.Do("frames 400");
			Assert.Equal(363, ved.awsomepos);
			Assert.Equal("Stone X1.21", Reward("quarry"));
		}

		[Fact]
		public void AxeCountsCentreHitsOfTenChopsAndSetsHalfOfThemAsTheSawmillSpeed()
		{
			StartGame();
			EndWave();
			Game.Do("set sawmill_game.quaryy_minigame.Onclick true");
			Go("sawmill");
			for (int i = 0; i < 10; i++)
			{
				Game.Do("set axe_marker.axe_minig.centr " + (i % 3 == 0 ? "true" : "false"));
				Game.Do("click axe_button");
				// The axe stands until the chop's clip swings it again: the button takes no tap meanwhile.
				Assert.Equal("axe_button is not interactable", Game.Do("click axe_button"));
				Game.Do("frames 1");
				Game.Do("set lamber.animspeed_scr.nulleranim true");
				Game.Do("frames 1");
				Game.Do("set lamber.animspeed_scr.nulleranim false");
				Game.Do("frames 1");
			}
			Assert.Equal(4f, Scenes.axeMarker.GetComponent<axe_minig>().awsomepos);
			Assert.Equal("lamber X2", Reward("sawmill"));
			Assert.Equal(2f, Scenes.sawmill.GetComponent<quarry_resup>().animspeed);
		}

		[Fact]
		public void ArrowsScoreByTheCrossingAndGiveOneStepPerStarted200()
		{
			Heroes.Start();
			PlayerControl archer = Heroes.Spawn(Scenes.archerPrefab, 2f, 4f);
			Heroes.Pick(archer.gameObject);
			EndWave();
			// The picked archer's normal shot (its clip's release frame) into the trainer's zone opens the board and is used
			// up there; the archer's own hitbox, struck inside the zone, is not.
			archer.transform.position = Scenes.archerZone.transform.position + new Vector3(0f, 0.3f, 0f);
			Game.Do("click ar_skill1");
			Game.Do("set archer(Clone).SpriteRenderer.sprite archer2_37");
			Game.Do("frames 2");
			Assert.True(Scenes.archerBoard.activeSelf);
			Assert.Null(Commands.Find("arrow(Clone)/attarr"));
			Probe(archer, Scenes.archerZone);
			Assert.NotNull(Commands.Find("archer(Clone)/attzone"));
			Go("archer");
			arrower_sript arr = Scenes.archerBoard.GetComponent<arrower_sript>();
			// Every second tap scores where the arrows cross: x 440 scores 150 on x, then (300, 300) 125 on y,
			// then (390, 250) 125 on y three times.
			float[,] at = { { 440f, 250f }, { 300f, 300f }, { 390f, 250f }, { 390f, 250f }, { 390f, 250f } };
			for (int i = 0; i < 5; i++)
			{
				Game.Do("click archer_button");
				arr.horT.position = new Vector3(at[i, 0], 300f, 0f);
				arr.verT.position = new Vector3(300f, at[i, 1], 0f);
				Game.Do("click archer_button");
			}
			Assert.Equal(650f, arr.awsomepos);
			Game.Do("frames 400");
			Assert.Equal(4, archer.adishinBONX);
			Assert.Equal("X4", Reward("archer"));
			Assert.Contains(archer.adishinBON, new[] { 4, 6, 10, 11, 12, 14, 15, 16 });
		}

		[Fact]
		public void SquireTargetsParryOnlyWhileAttackingAndTheBonusIsFramesOver300()
		{
			PlayerControl hero = StartGame();
			EndWave();
			Probe(hero, Scenes.squireZone);
			Go("squire");
			gerpoint head = Scenes.squireTargets[0].GetComponent<gerpoint>();
			// A tap on an attacking target parries it.
			head.ATTACK = true;
			Game.Do("frames 1");
			Game.Do("click target_head");
			Assert.False(head.ATTACK);
			Assert.False(head.lose);
			Game.Do("frames 648");
			Assert.Equal(650, Scenes.squireBoard.GetComponent<german_scr>().awsomepos);
			// A tap on an idle target loses.
			gerpoint idle = Scenes.squireTargets.Select(t => t.GetComponent<gerpoint>()).First(t => !t.ATTACK);
			idle.click();
			Game.Do("frames 1");
			Assert.Equal(2, hero.adishinBONX);
			Assert.Equal("X2", Reward("squire"));
			Assert.Contains(hero.adishinBON, new[] { 1, 4, 6, 10, 11, 12, 15 });
		}

		[Fact]
		public void RunesCountATapOnTheShownSymbolAndAWrongTapLoses()
		{
			StartGame();
			PlayerControl wizard = Hero(Scenes.wizardPrefab, "wizard");
			EndWave();
			Probe(wizard, Scenes.wizardZone);
			Go("wizard");
			ehidny_shar_scr wiz = Scenes.wizardBoard.GetComponent<ehidny_shar_scr>();
			for (int i = 0; i < 5000 && !wiz.moment_isini; i++) Game.Do("frames 1");
			mag_symbol_scr[] runes = Scenes.runes.Select(r => r.GetComponent<mag_symbol_scr>()).ToArray();
			int right = System.Array.FindIndex(runes, r => r.num == wiz.rnd);
			Game.Do("click rune" + (right + 1));
			Game.Do("frames 1");
			Assert.Equal(1, wiz.awsomepos);
			Assert.True(Loop.Find("wizard_mark2").activeSelf);
			Game.Do("frames 1");
			int wrong = System.Array.FindIndex(runes, r => r.num != r.realnum);
			Game.Do("click rune" + (wrong + 1));
			Game.Do("frames 1");
			Assert.True(wiz.END);
			Assert.Equal(1, wizard.adishinBONX);
			Assert.Equal("X1", Reward("wizard"));
			Assert.Contains(wizard.adishinBON, new[] { 3, 6, 8, 10, 11, 13, 14, 15, 16 });
		}
	}
}
