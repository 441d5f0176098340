using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J04_WaveBattleCycle
	{
		// Scene 1 with the round started (intro clip, start button: one hero and the castle), after the camera's
		// opening zoom-out to the castle view, where the wave's start button shows.
		public static void Round(int seed = 1)
		{
			Heroes.Start(seed);
		}

		public static List<GameObject> Live(string name)
		{
			return Loop.Objects().Where(g => g.name == name && g.activeInHierarchy).ToList();
		}

		// What the death clips and a hit to 0 do: hp 0, then frames for the fall and the reward.
		public static void Kill(GameObject enemy)
		{
			enemy.GetComponent<PlayerControl>().hp = 0f;
		}

		[Fact]
		public void J04_WaveBattle_StartKillWinWave2ThenFlagLoses()
		{
			Round();
			charflood flood = Scenes.flood;
			Assert.Equal("clicked start_but", Game.Do("click start_but"));
			Game.Do("frames 2");
			Assert.True(flood.ATTACK);
			Assert.True(Scenes.music.activeSelf);
			// Wave 1: a sword goblin and an archer (no gates yet: its ram and ladder are dropped).
			List<GameObject> enemies = Live("AIgoblinSW1(Clone)").Concat(Live("AIgoblinAR1(Clone)")).ToList();
			Assert.Equal(2, enemies.Count);
			Assert.Equal(2, flood.Enemypopulation);
			float y0 = enemies[0].transform.position.y;
			Game.Do("frames 60");
			Assert.True(enemies[0].transform.position.y > y0 + 1f);
			// The hero strikes the sword goblin: its attack clip switches the hero's attzone child on.
			GameObject hero = Scenes.joystick.GetComponent<Joy>().target.gameObject;
			PlayerControl goblin = enemies[0].GetComponent<PlayerControl>();
			float hp = goblin.hp;
			hero.transform.position = enemies[0].transform.position;
			Game.Do("set " + hero.name + "/attzone.GameObject.active true");
			Game.Do("frames 2");
			Assert.Equal(hp - 10f, goblin.hp, 0);

			float gold = Scenes.res.gold;
			foreach (GameObject e in enemies) Kill(e);
			Game.Do("frames 5");
			Assert.Equal(0, flood.Enemypopulation);
			Assert.True(Scenes.res.gold >= gold + 2 * 40);
			// WIN: wave 2 is offered, the wave object is put away, the start button is back.
			Assert.Equal(2, flood.wave_num);
			Assert.False(flood.ATTACK);
			Assert.True(flood.winlabA.GetBool("WIN"));
			Assert.False(Scenes.waveObjects[0].activeSelf);
			Assert.True(Scenes.startBut.activeSelf);

			Game.Do("click start_but");
			Game.Do("frames 2");
			Assert.True(Scenes.waveObjects[1].activeSelf);
			Assert.Equal(2 + 1 + 1, flood.Enemypopulation);

			// The flag broken: the round is lost.
			Game.Do("set flag.flagHP_scr.HP 0");
			Game.Do("frames 2");
			Assert.True(flood.LOSE);
			Assert.False(flood.ATTACK);
			Assert.True(flood.winlabA.GetBool("LOSE"));
			Assert.False(Scenes.music.activeSelf);
			// The LOSE clip closes the interface.
			Game.Do("set winlab.losescr.closeall true");
			Game.Do("frames 1");
			Assert.False(Scenes.res.gameObject.activeSelf);
		}

		// Gates and slots are built (upgrades), so a wave's rams and ladders come too.
		public static void Fortified()
		{
			Game.Do("set walls.GameObject.active true");
			Game.Do("set gates.GameObject.active true");
			Game.Do("set CONC.charflood.havagate true");
		}

		[Fact]
		public void WaveCounts_SpawnPerSubWave_RamsAtFreeGatesLaddersAtFreeSlots()
		{
			Round();
			Fortified();
			Game.Do("click start_but");
			Game.Do("frames 2");
			Assert.Single(Live("taran(Clone)"));
			Assert.Single(Live("stair(Clone)"));
			Assert.Equal(4, Scenes.flood.Enemypopulation);
			// The ram took a gate, the ladder a slot; both stand at what they took.
			taran_sc ram = Live("taran(Clone)")[0].transform.GetChild(0).GetComponent<taran_sc>();
			Assert.True(ram.gate.GetComponent<gate_script>().zanyato);
			Assert.Equal(ram.gate.position.x, ram.transform.position.x, 3);
			stair_scr ladder = Live("stair(Clone)")[0].transform.GetChild(0).GetComponent<stair_scr>();
			Assert.True(ladder.stairslotT.GetComponent<stair_slot_sc>().zanyato);
			Assert.Equal(ladder.stairslotT.position.x, ladder.transform.position.x, 3);
		}

		[Fact]
		public void MoreRamsThanGates_TheRestWaitForAFreeGate_AndTheWaveEnds()
		{
			Round();
			Fortified();
			wave_manager w = Scenes.waves;
			w.goblinsSW_w1 = 0; w.goblinsAR_w1 = 0; w.stairs_w1 = 0;
			w.tarans_w1 = 4;
			float yready = Scenes.taranTemplate.transform.GetChild(0).GetComponent<taran_sc>().Yready;
			Game.Do("click start_but");
			Game.Do("frames 3");
			List<GameObject> rams = Live("taran(Clone)");
			Assert.Equal(3, rams.Count);
			Assert.Equal(3, rams.Select(r => r.transform.GetChild(0).GetComponent<taran_sc>().gate).Distinct().Count());
			Assert.Equal(1, w.tarans_w1);
			Assert.Equal(3, Scenes.flood.Enemypopulation);
			Assert.Equal(yready, Scenes.taranTemplate.transform.GetChild(0).GetComponent<taran_sc>().Yready, 3);

			// One ram's crew dies and its wreck is cleared (destr clip's end): the fourth takes the freed gate.
			taran_sc first = rams[0].transform.GetChild(0).GetComponent<taran_sc>();
			Transform freed = first.gate;
			for (int i = 1; i <= 4; i++) rams[0].transform.GetChild(i).GetComponent<goblin_taran_Sc>().hp = 0f;
			Game.Do("frames 2");
			first.destroyit = true;
			Game.Do("frames 3");
			rams = Live("taran(Clone)");
			Assert.Equal(3, rams.Count);
			Assert.Contains(rams, r => r.transform.GetChild(0).GetComponent<taran_sc>().gate == freed);
			Assert.Equal(0, w.tarans_w1);
			Assert.False(w.wave1);

			// All rams wrecked: nothing left, the wave is won.
			foreach (GameObject r in rams)
			{
				for (int i = 1; i <= 4; i++) r.transform.GetChild(i).GetComponent<goblin_taran_Sc>().hp = 0f;
			}
			Game.Do("frames 2");
			foreach (GameObject r in rams) r.transform.GetChild(0).GetComponent<taran_sc>().destroyit = true;
			Game.Do("frames 3");
			Assert.Equal(0, Scenes.flood.Enemypopulation);
			Assert.Equal(2, Scenes.flood.wave_num);
		}

		// Goblins still to come keep the spawn loop going after every gate and ladder slot is taken: the rams and
		// ladders left over wait, counted once, and the ram template keeps its heights.
		[Fact]
		public void RamsAndLaddersBeyondTheFreeGatesAndSlotsWaitWhileGoblinsStillCome()
		{
			Round();
			Fortified();
			wave_manager w = Scenes.waves;
			w.goblinsSW_w1 = 12; w.goblinsAR_w1 = 0;
			w.tarans_w1 = 4; w.stairs_w1 = 11;
			float yready = Scenes.taranTemplate.transform.GetChild(0).GetComponent<taran_sc>().Yready;
			Game.Do("click start_but");
			Game.Do("frames 3");
			Assert.Equal(3, Live("taran(Clone)").Count);
			List<GameObject> ladders = Live("stair(Clone)");
			Assert.Equal(10, ladders.Select(l => l.transform.GetChild(0).GetComponent<stair_scr>().stairslotT).Distinct().Count());
			Assert.Equal(10, ladders.Count);
			Assert.Equal(1, w.tarans_w1);
			Assert.Equal(1, w.stairs_w1);
			Assert.Equal(12 + 3 + 10, Scenes.flood.Enemypopulation);
			Assert.Equal(yready, Scenes.taranTemplate.transform.GetChild(0).GetComponent<taran_sc>().Yready, 3);

			// One ladder's crew dies and its wreck is cleared (destr clip's end): the eleventh takes the freed slot.
			stair_scr first = ladders[0].transform.GetChild(0).GetComponent<stair_scr>();
			Transform freed = first.stairslotT;
			for (int i = 1; i <= 2; i++) ladders[0].transform.GetChild(i).GetComponent<goblin_stairs_sc>().hp = 0f;
			Game.Do("frames 2");
			first.destroyit = true;
			Game.Do("frames 3");
			Assert.Contains(Live("stair(Clone)"), l => l.transform.GetChild(0).GetComponent<stair_scr>().stairslotT == freed);
			Assert.Equal(0, w.stairs_w1);
		}
	}
}
