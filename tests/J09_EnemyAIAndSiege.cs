using System;
using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J09_EnemyAIAndSiege
	{
		// Frames in which each action clip of the enemies ends at once (STAP_ME on its next frame), as the
		// absent clips would end them; stops early when done() holds.
		static void Run(int frames, Func<bool> done)
		{
			for (int i = 0; i < frames && !done(); i++)
			{
				foreach (GameObject g in Loop.Objects().Where(o => o.tag == "Enemy" && o.activeInHierarchy).ToList())
				{
					PlayerControl pc = g.GetComponent<PlayerControl>();
					AIgoblinSW1 ai = g.GetComponent<AIgoblinSW1>();
					if (ai != null) pc.STAP_ME = ai.EventID != 0 && ai.EventID != 4;
				}
				Loop.Step();
			}
		}

		static bool InWall(Vector3 p)
		{
			return Scenes.wallPieces.Concat(Loop.Objects().Where(g => g.name.EndsWith("_door")))
				.Any(w => w.activeInHierarchy && Inside(w.GetComponent<BoxCollider2D>().bounds, p));
		}

		static bool Inside(Bounds b, Vector3 p)
		{
			return p.x > b.min.x && p.x < b.max.x && p.y > b.min.y && p.y < b.max.y;
		}

		static GameObject Sword()
		{
			return J04_WaveBattleCycle.Live("AIgoblinSW1(Clone)").First(g => g.GetComponent<AIgoblinSW1>().enabled);
		}

		[Fact]
		public void J09_EnemyWalksAroundTheWallsAndAfterAGateIsBuiltTakesItAsTarget()
		{
			J04_WaveBattleCycle.Round(3);
			Game.Do("set walls.GameObject.active true");
			Game.Do("click start_but");
			Game.Do("frames 1");
			// No gates yet: the goblin heads for the flag through a gap in the wall, never through the wall.
			GameObject g = Sword();
			Assert.Equal(Scenes.flag.transform, g.GetComponent<EnemyAI>().target);
			bool crossed = false;
			for (int i = 0; i < 800 && g.transform.position.y < -2.5f; i++) { Run(1, () => false); crossed |= InWall(g.transform.position); }
			Assert.True(g.transform.position.y > -2.5f);
			Assert.False(crossed);
			foreach (GameObject e in J04_WaveBattleCycle.Live("AIgoblinSW1(Clone)").Concat(J04_WaveBattleCycle.Live("AIgoblinAR1(Clone)")))
				J04_WaveBattleCycle.Kill(e);
			Game.Do("frames 5");
			Assert.Equal(2, Scenes.flood.wave_num);

			// The gates are built (the "gatebul" upgrade shows them and sets havagate); the next wave's click
			// rescans (the wave's ram and ladder are in the graph now): a goblin takes the gate or slot that is
			// under attack as target and walks to it, stopping before the wall.
			Game.Do("set gates.GameObject.active true");
			Game.Do("set CONC.charflood.havagate true");
			Game.Do("click start_but");
			Game.Do("frames 1");
			g = Sword();
			Run(1, () => false);
			Transform target = g.GetComponent<EnemyAI>().target;
			Assert.Contains(target.gameObject, Scenes.gates.Concat(Scenes.stairSlots));
			crossed = false;
			for (int i = 0; i < 900 && !g.GetComponent<PlayerControl>().staystop; i++) { Run(1, () => false); crossed |= InWall(g.transform.position); }
			Assert.True(g.GetComponent<PlayerControl>().staystop);
			Assert.True(Vector3.Distance(g.transform.position, target.position) < 2.5f);
			Assert.True(g.transform.position.y < target.position.y);
			Assert.False(crossed);
		}

		[Fact]
		public void RamHits_ADeadCrewLowersEachHitBy40_EveryHitTheSame()
		{
			J04_WaveBattleCycle.Round();
			J04_WaveBattleCycle.Fortified();
			wave_manager w = Scenes.waves;
			w.goblinsSW_w1 = 0; w.goblinsAR_w1 = 0; w.stairs_w1 = 0; w.tarans_w1 = 1;
			Game.Do("click start_but");
			Game.Do("frames 1");
			GameObject ram = J04_WaveBattleCycle.Live("taran(Clone)")[0];
			taran_sc ts = ram.transform.GetChild(0).GetComponent<taran_sc>();
			gate_script gate = ts.gate.GetComponent<gate_script>();
			goblin_taran_Sc crew1 = ram.transform.GetChild(1).GetComponent<goblin_taran_Sc>();
			// A hit on a crew goblin plays its damage reaction.
			crew1.damage = true;
			Game.Do("frames 1");
			Assert.True(crew1.GetComponent<Animator>().GetBool("damage"));
			crew1.hp = 0f;
			List<float> hp = new List<float> { gate.gateHP };
			for (int i = 0; i < 3000 && hp.Count < 4; i++)
			{
				Loop.Step();
				if (gate.gateHP != hp[hp.Count - 1]) hp.Add(gate.gateHP);
			}
			Assert.Equal(new float[] { 1000f, 880f, 760f, 640f }, hp.ToArray());
		}

		[Fact]
		public void Ladder_ClimbsOpensTheWall_AndItsAttackerGoesOverToTheFlag()
		{
			J04_WaveBattleCycle.Round(2);
			J04_WaveBattleCycle.Fortified();
			wave_manager w = Scenes.waves;
			w.goblinsSW_w1 = 1; w.goblinsAR_w1 = 0; w.stairs_w1 = 1; w.tarans_w1 = 0;
			Game.Do("click start_but");
			Game.Do("frames 1");
			stair_scr ladder = J04_WaveBattleCycle.Live("stair(Clone)")[0].transform.GetChild(0).GetComponent<stair_scr>();
			stair_slot_sc slot = ladder.stairslotT.GetComponent<stair_slot_sc>();
			GameObject g = Sword();
			Run(1, () => false);
			// A slot with a ladder on it is what the goblin takes (so_close is off).
			Assert.Equal(ladder.stairslotT, g.GetComponent<EnemyAI>().target);
			Run(2500, () => ladder.onpoint);
			Assert.True(ladder.onpoint);
			Assert.True(slot.onstair);
			Assert.False(ladder.stairslot.activeSelf);
			Assert.True(ladder.UPG.activeSelf);
			Assert.Equal(ladder.exit, slot.laztar);
			// Up the ladder, through the opened wall, past the exit zone: now for the flag.
			Run(1500, () => g.GetComponent<EnemyAI>().target == Scenes.flag.transform);
			Assert.True(g.GetComponent<PlayerControl>().behaynd_wall);
			Assert.Equal(Scenes.flag.transform, g.GetComponent<EnemyAI>().target);
		}

		// A sword goblin at the ladder slot it took (the slot's stop zone gave it the ladder's exit) meets heroes that die one
		// after another: each time it takes at once, anew, the gate under the ram or the ladder slot. Once the ram and the
		// ladder are wrecked, its next search finds nothing under attack and it takes a gate. Its AI throws nothing.
		[Fact]
		public void AGoblinWhoseHeroFoesDieTakesWhatIsUnderAttackAnew()
		{
			J04_WaveBattleCycle.Round(10);
			J04_WaveBattleCycle.Fortified();
			wave_manager w = Scenes.waves;
			w.goblinsSW_w1 = 1; w.goblinsAR_w1 = 0; w.stairs_w1 = 1; w.tarans_w1 = 1;
			Game.Do("click start_but");
			Game.Do("frames 1");
			GameObject g = Sword();
			EnemyAI path = g.GetComponent<EnemyAI>();
			Run(500, () => g.GetComponent<AIgoblinSW1>().laztar != null);
			Assert.Contains(path.target.gameObject, Scenes.stairSlots);
			GameObject ram = J04_WaveBattleCycle.Live("taran(Clone)")[0], ladder = J04_WaveBattleCycle.Live("stair(Clone)")[0];
			GameObject[] attacked = { ram.transform.GetChild(0).GetComponent<taran_sc>().gate.gameObject, ladder.transform.GetChild(0).GetComponent<stair_scr>().stairslotT.gameObject };
			string errors = Game.Errors(() =>
			{
				for (int i = 0; i <= 25; i++)
				{
					if (i == 25)
					{
						// The ram's and the ladder's crews die; their destroy clips end.
						for (int c = 1; c <= 4; c++) ram.transform.GetChild(c).GetComponent<goblin_taran_Sc>().hp = 0f;
						for (int c = 1; c <= 2; c++) ladder.transform.GetChild(c).GetComponent<goblin_stairs_sc>().hp = 0f;
						Run(2, () => false);
						ram.transform.GetChild(0).GetComponent<taran_sc>().destroyit = true;
						ladder.transform.GetChild(0).GetComponent<stair_scr>().destroyit = true;
						Run(2, () => false);
						attacked = Scenes.gates;
					}
					PlayerControl hero = Heroes.Spawn(Scenes.squaierPrefab, g.transform.position.x, g.transform.position.y);
					Run(10, () => path.target == hero.transform);
					Assert.Equal(hero.transform, path.target);
					hero.hp = 0f;
					Run(3, () => false);
					Assert.Contains(path.target.gameObject, attacked);
					UnityEngine.Object.Destroy(hero.gameObject);
				}
			});
			Assert.DoesNotContain("Exception", errors);
		}

		// An enemy's sensor finds the hero it comes near and makes it the target (it was the flag); the goblin walks to
		// where it strikes, and its hitbox, switched on as the strike clip does, lowers the hero's hp.
		[Fact]
		public void AGoblinNearAHeroGoesForItAndItsHitHurts()
		{
			J04_WaveBattleCycle.Round();
			Game.Do("click start_but");
			Game.Do("frames 1");
			GameObject g = Sword();
			AIgoblinSW1 ai = g.GetComponent<AIgoblinSW1>();
			for (int i = 0; i < 800 && ai.EventID == 0; i++) Loop.Step();
			PlayerControl hero = g.GetComponent<EnemyAI>().target.GetComponent<PlayerControl>();
			Assert.Equal("Player", hero.tag);
			float hp = hero.hp;
			Game.Do("set AIgoblinSW1(Clone)/hitbox.GameObject.active true");
			Game.Do("frames 1");
			Assert.True(hero.hp < hp - 5f);
		}

		// An enemy keeps looking once it has found a hero: a goblin sent on to the flag (as the exit zone sends it) takes
		// the hero beside it again. When that hero dies, the goblin (past the wall: there is no gate) goes on for the flag.
		[Fact]
		public void AGoblinSentToTheFlagAfterItsFirstFindTakesTheHeroNearIt_AndGoesOnForTheFlagWhenItDies()
		{
			J04_WaveBattleCycle.Round();
			PlayerControl hero = Heroes.Spawn(Scenes.squaierPrefab, -6f, -6f);
			GameObject g = UnityEngine.Object.Instantiate(Scenes.goblinSWTemplate, new Vector3(-5f, -6f, 0f), Quaternion.identity) as GameObject;
			g.SetActive(true);
			EnemyAI ai = g.GetComponent<EnemyAI>();
			Game.Do("frames 3");
			Assert.Equal(hero.transform, ai.target);
			ai.target = ai.flag;
			Game.Do("frames 3");
			Assert.Equal(hero.transform, ai.target);
			hero.hp = 0f;
			Game.Do("frames 3");
			Assert.Equal(ai.flag, ai.target);
		}

		// A grenadier goblin throws at the hero it took as target (its clip: USEsk1, special arms, special2 lets the
		// grenade go); the blast clip switches the explosion on over the hero: 25 and the thrower's att and str / 2.
		[Fact]
		public void AGrenadesBlastHurtsTheHeroItIsThrownAt()
		{
			GameObject heroG = Heroes.Start();
			Heroes.Pick(heroG);
			PlayerControl hero = heroG.GetComponent<PlayerControl>();
			GameObject g = UnityEngine.Object.Instantiate(Scenes.goblinGRTemplate, heroG.transform.position + new Vector3(2f, 0f, 0f), Quaternion.identity) as GameObject;
			g.SetActive(true);
			PlayerControl thrower = g.GetComponent<PlayerControl>();
			AIgoblinGR1 ai = g.GetComponent<AIgoblinGR1>();
			for (int i = 0; i < 3000 && ai.EventID != 3; i++) Loop.Step();
			Assert.Equal(hero.transform, g.GetComponent<EnemyAI>().target);
			Game.Do("set AIgoblinGR1(Clone).PlayerControl.USEsk1 true");
			Heroes.Shoot("AIgoblinGR1(Clone)");
			Game.Do("frames 40");
			float hp = hero.hp;
			Game.Do("set goblin_grenade(Clone).granade_script.expltrue true");
			Game.Do("frames 2");
			Assert.Equal(hp - (25f + thrower.att + thrower.str / 2f - hero.arm), hero.hp, 1);
		}

		// An orc's and a sword goblin's lunge at a hero to their right (0.8 off, level) faces them right (napr 2), which
		// their idle pose, hit and knock-back then follow. Other attacks that the rolls choose first end at their clip's end.
		[Theory]
		[InlineData("orc")]
		[InlineData("sword")]
		public void ALungeToTheRightFacesRight(string kind)
		{
			J04_WaveBattleCycle.Round();
			PlayerControl hero = Heroes.Spawn(Scenes.squaierPrefab, 0f, -6f);
			GameObject g = UnityEngine.Object.Instantiate(kind == "orc" ? Scenes.orcTemplate : Scenes.goblinSWTemplate, new Vector3(-0.8f, -6f, 0f), Quaternion.identity) as GameObject;
			g.SetActive(true);
			PlayerControl pc = g.GetComponent<PlayerControl>();
			Func<int> state = () => kind == "orc" ? g.GetComponent<AIorc1>().EventID : g.GetComponent<AIgoblinSW1>().EventID;
			for (int i = 0; i < 3000 && state() != 3; i++)
			{
				pc.STAP_ME = state() != 0;
				g.transform.position = new Vector3(-0.8f, -6f, 0f);
				hero.transform.position = new Vector3(0f, -6f, 0f);
				Loop.Step();
			}
			Assert.Equal(3, state());
			Assert.Equal(2, pc.napr);
		}

		// Ten sword goblins sent in from the field: none stands beside its target (the flag or a hero met on the way)
		// without striking it.
		[Fact]
		public void TenGoblinsEachStopWhereTheyStrike()
		{
			J04_WaveBattleCycle.Round();
			List<AIgoblinSW1> all = new List<AIgoblinSW1>();
			for (int i = 0; i < 10; i++)
			{
				GameObject g = UnityEngine.Object.Instantiate(Scenes.goblinSWTemplate, new Vector3(-8f + i * 1.7f, -6f - i % 3, 0f), Quaternion.identity) as GameObject;
				g.SetActive(true);
				all.Add(g.GetComponent<AIgoblinSW1>());
			}
			Game.Do("frames 400");
			Assert.All(all, a => Assert.NotEqual(0, a.EventID));
		}

		// A hit on a hero: damage att + user's att + str/2, less armour, at least 3; a shield takes it first,
		// and when it breaks the rest of the shield still absorbs.
		// A sword goblin's hitbox beside a squire hero: the hit (10, with the goblin's 5 + 8 / 2) is 19.
		static melescriptE Duel(float arm, float shield, out PlayerControl hpc)
		{
			J04_WaveBattleCycle.Round();
			GameObject enemy = UnityEngine.Object.Instantiate(Scenes.goblinSWTemplate, new Vector3(20f, 20f, 0f), Quaternion.identity) as GameObject;
			PlayerControl epc = enemy.GetComponent<PlayerControl>();
			epc.att = 5f; epc.str = 8f;
			GameObject hero = UnityEngine.Object.Instantiate(Scenes.squaierPrefab, new Vector3(20f, 20f, 0f), Quaternion.identity) as GameObject;
			hpc = hero.GetComponent<PlayerControl>();
			hpc.class_name = "squaier"; hpc.hp = 100f; hpc.hpREG = 0f; hpc.arm = arm; hpc.shield_baff = shield;
			// The hero's shield meter takes a point off the shield every 41 frames: it has just taken one.
			for (int i = 0; i < hero.transform.childCount; i++)
			{
				shieldpol_scr meter = hero.transform.GetChild(i).GetComponent<shieldpol_scr>();
				if (meter != null) meter.shieldtimer = 40;
			}
			melescriptE hit = enemy.transform.GetChild(2).GetComponent<melescriptE>();
			hit.att = 10f; hit.knokPOW = 0f; hit.knokRAND = 1;
			hero.SetActive(true);
			enemy.SetActive(true);
			epc.hp = 1000f;
			Game.Do("frames 1");
			return hit;
		}

		// The swing clip switches the hitbox on over the hero.
		static void Swing(melescriptE hit, PlayerControl hpc)
		{
			hit.gameObject.SetActive(false);
			hit.gameObject.SetActive(true);
			hit.transform.position = hpc.transform.position;
			Game.Do("frames 1");
		}

		[Fact]
		public void HitSlots_WithAllFiveTakenNoHitLands_AndTheyFreeAgain()
		{
			PlayerControl hpc;
			melescriptE hit = Duel(0f, 0f, out hpc);
			// Five other hits are still held in the hero's slots.
			hpc.serial1 = 1; hpc.serial2 = 2; hpc.serial3 = 3; hpc.serial4 = 4; hpc.serial5 = 5;
			Swing(hit, hpc);
			Assert.Equal(100f, hpc.hp, 3);
			// The slots free themselves; the same hitbox then lands once, and not again while its slot is held.
			hit.gameObject.SetActive(false);
			Game.Do("frames 60");
			Assert.Equal(-1, hpc.serial1);
			Swing(hit, hpc);
			Assert.Equal(81f, hpc.hp, 3);
			Swing(hit, hpc);
			Assert.Equal(81f, hpc.hp, 3);
		}

		[Theory]
		[InlineData(2f, 0f, 83f)]     // 19 - 2 armour
		[InlineData(30f, 0f, 97f)]    // armour above the hit: the least, 3
		[InlineData(2f, 5f, 88f)]     // shield 5 breaks: 19 - 2 - 5 = 12
		[InlineData(0f, 40f, 100f)]   // shield 40 holds
		[InlineData(2f, 20f, 100f)]   // shield 20 holds the 19: armour makes the hit smaller, not larger
		public void EnemyHit_ArmourAndShield(float arm, float shield, float hpAfter)
		{
			PlayerControl hpc;
			melescriptE hit = Duel(arm, shield, out hpc);
			Swing(hit, hpc);
			Assert.Equal(hpAfter, hpc.hp, 3);
			Assert.Equal(shield > 19f ? shield - 19f : 0f, hpc.shield_baff, 3);
		}

		// Armour above the hit: an archer, a gate and the flag lose the least, 3, as the squire does (it healed them).
		[Fact]
		public void ArmourAboveTheHitCostsTheLeast3_ToAnArcherAGateAndTheFlag()
		{
			PlayerControl hpc;
			melescriptE hit = Duel(30f, 0f, out hpc);
			hpc.class_name = "archer";
			Swing(hit, hpc);
			Assert.Equal(97f, hpc.hp, 3);
			hpc.gameObject.SetActive(false);
			J04_WaveBattleCycle.Fortified();
			gate_script gate = Scenes.gates[0].GetComponent<gate_script>();
			flagHP_scr flag = Scenes.flag.GetComponent<flagHP_scr>();
			float gateHP = gate.gateHP, flagHP = flag.HP;
			gate.GetComponent<PlayerControl>().arm = 30f;
			Swing(hit, gate.GetComponent<PlayerControl>());
			Assert.Equal(gateHP - 3f, gate.gateHP, 3);
			flag.GetComponent<PlayerControl>().arm = 30f;
			Swing(hit, flag.GetComponent<PlayerControl>());
			Assert.Equal(flagHP - 3f, flag.HP, 3);
		}
	}
}
