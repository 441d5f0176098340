// Scene 1: Battle: waves, enemies, gates, ladders, the flag, the castle's zones.
// The castle: the flag at (0, 3); the wall along y = -4 from x = -15 to 15 (sides and back closed) with gate gaps at x = -8 and 8 and,
// between x = -3 and 3, a gatehouse standing out to y = -5.97 with gate 2 in its front (wave_manager lowers a
// ram at gate 2 by 1.97, and ladders at its "central" slots end at -5.57 instead of -3.6). Enemies come from
// below (y = -12). Walls and gates are built by upgrades (upbrgade_script "wallsbul", "gatebul": its menu_upgr),
// so both groups start inactive; until "gatebul" sets charflood.havagate, rams and ladders are dropped.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		public static GameObject walls, gatesGroup, flag, waveStore, enemyStore, winlab, music, nagrada, astar;
		public static GameObject orcTemplate, goblinSWTemplate, goblinARTemplate, goblinGRTemplate, taranTemplate, stairTemplate;
		public static GameObject[] waveObjects = new GameObject[40];
		public static GameObject[] slotWalls = new GameObject[10];
		public static readonly List<GameObject> wallPieces = new List<GameObject>();

		// Ladder slots: x along the wall; the two on the gatehouse front are "central".
		static readonly float[] slotX = { -13.5f, -11.5f, -5.5f, -4.5f, -2.5f, 2.5f, 4.5f, 5.5f, 11.5f, 13.5f };
		static readonly float[] gateX = { -8f, 0f, 8f };
		const float wallY = -4f, frontY = -5.97f;

		static void BuildBattle()
		{
			wallPieces.Clear();
			// The A* graph object that AstarPath.active finds.
			astar = Obj("AstarPath");
			astar.AddComponent<AstarPath>();

			// The flag: enemies head for it once past the wall; HP 0 loses the round.
			flag = Obj("flag", null, 0f, 3f);
			flag.tag = "flag";
			flag.layer = 13;
			Box(flag, 1f, 1.5f, true);
			PlayerControl fpc = flag.AddComponent<PlayerControl>();
			fpc.class_name = "flag"; fpc.CONC = conc.transform;
			fpc.hp = fpc.hpMAX = 2000f; fpc.hpREG = 0f; fpc.mpREG = 0f;
			flag.AddComponent<gameobjscript>().target = flag;
			flagHP_scr fhp = flag.AddComponent<flagHP_scr>();
			fhp.CONC = conc.transform;
			// The flag's HP bar: its animation runs down while it shows more than the real HP.
			GameObject bar = Obj("flaghp_bar", canvas);
			fhp.hpanim = bar.AddComponent<Animator>();
			bar.AddComponent<flagHP_scranim>().HP = fhp.HP;
			fhp.hpanimT = bar.transform;
			// What EnemyAI falls back to when a target is gone is the heroes' "nothing", in the castle yard.

			Walls();
			Gates();
			Slots();
			Zones();
			Enemies();
			Waves();
			RoundEnd();
		}

		static GameObject WallPiece(string name, float x, float y, float w, float h)
		{
			GameObject g = Obj(name, walls, x, y);
			g.layer = 11;
			Box(g, w, h, false);
			wallPieces.Add(g);
			return g;
		}

		// Solid pieces, so the A* grid routes around them. Each ladder slot has its own piece (wave_manager's
		// stairslotNG): a ladder that has climbed hides it and rescans, which opens the wall there.
		static void Walls()
		{
			walls = Obj("walls", null, 0f, 0f, false);
			for (float x = -14.5f; x <= 14.5f; x += 1f)
			{
				if (Mathf.Abs(x) < 3f || Mathf.Abs(Mathf.Abs(x) - 8f) < 1f) continue;
				int slot = System.Array.IndexOf(slotX, x);
				GameObject g = WallPiece(slot >= 0 ? "stairslot" + (slot + 1) + "_wall" : "wall", x, wallY, 1f, 1f);
				if (slot >= 0) slotWalls[slot] = g;
			}
			// The gatehouse: front with the gate 2 gap (-1..1), and two sides back to the wall.
			foreach (float x in new[] { -2.5f, -1.5f, 1.5f, 2.5f })
			{
				int slot = System.Array.IndexOf(slotX, x);
				GameObject g = WallPiece(slot >= 0 ? "stairslot" + (slot + 1) + "_wall" : "wall", x, frontY, 1f, 1f);
				if (slot >= 0) slotWalls[slot] = g;
			}
			WallPiece("wall", -3.25f, (frontY + wallY) / 2f, 0.5f, wallY - frontY + 1f);
			WallPiece("wall", 3.25f, (frontY + wallY) / 2f, 0.5f, wallY - frontY + 1f);
			// The sides and the back close the castle.
			WallPiece("wall", -15.5f, 1f, 1f, 11f);
			WallPiece("wall", 15.5f, 1f, 1f, 11f);
			WallPiece("wall", 0f, 6f, 30f, 1f);
		}

		// Gates: tagged "gate" (enemy hitboxes hit gateHP), a unit as the hitboxes read it, a solid door child
		// (the open and crash clips switch it off), the laz_scr stop zone before it, the regate_scr passage zones
		// in the gateway, its outer and inner half (touching the outer one holds a unit within the gateway).
		static void Gates()
		{
			gatesGroup = Obj("gates", null, 0f, 0f, false);
			for (int i = 0; i < 3; i++)
			{
				GameObject g = gates[i];
				float y = i == 1 ? frontY : wallY;
				g.transform.SetParent(gatesGroup.transform);
				g.transform.position = new Vector3(gateX[i], y, 0f);
				g.tag = "gate";
				g.layer = 13;
				g.AddComponent<Animator>();
				Box(g, 2f, 1f, true);
				PlayerControl pc = g.AddComponent<PlayerControl>();
				pc.class_name = "gate"; pc.CONC = conc.transform; pc.hpREG = 0f; pc.mpREG = 0f;
				g.AddComponent<gameobjscript>().target = g;
				g.GetComponent<gate_script>().CONC = conc.transform;
				GameObject door = Obj("gate" + (i + 1) + "_door", g, gateX[i], y);
				Box(door, 2f, 1f, false);
				GameObject laz = Obj("gate" + (i + 1) + "_laz", g, gateX[i], y - 1f);
				Box(laz, 2f, 1f, true);
				laz_scr lz = laz.AddComponent<laz_scr>();
				lz.CONC = conc.transform; lz.ME = g.transform; lz.stairis = false;
				GameObject outside = Obj("gate" + (i + 1) + "_out", g, gateX[i], y - 0.3f);
				Box(outside, 1.6f, 0.3f, true);
				regate_scr ro = outside.AddComponent<regate_scr>();
				ro.incastle = false; ro.Xleft = gateX[i] - 0.8f; ro.Xright = gateX[i] + 0.8f;
				GameObject inside = Obj("gate" + (i + 1) + "_in", g, gateX[i], y + 0.3f);
				Box(inside, 1.6f, 0.3f, true);
				regate_scr ri = inside.AddComponent<regate_scr>();
				ri.incastle = true; ri.Xleft = gateX[i] - 0.8f; ri.Xright = gateX[i] + 0.8f;
			}
		}

		// Ladder slots on the wall: their laz_scr zone stops the attackers aiming at them until the ladder is
		// up (stair_scr gives the slot its laztar, the ladder's exit).
		static void Slots()
		{
			for (int i = 0; i < 10; i++)
			{
				GameObject s = stairSlots[i];
				bool central = Mathf.Abs(slotX[i]) < 3f;
				s.transform.position = new Vector3(slotX[i], central ? frontY : wallY, 0f);
				stair_slot_sc sc = s.GetComponent<stair_slot_sc>();
				sc.central = central;
				sc.centrholl = nothing.transform;
				GameObject laz = Obj("stairslot" + (i + 1) + "_laz", s, slotX[i], s.transform.position.y - 1f);
				Box(laz, 1f, 1f, true);
				laz_scr lz = laz.AddComponent<laz_scr>();
				lz.CONC = conc.transform; lz.ME = s.transform; lz.stairis = true;
			}
		}

		static GameObject Zone(string name, float x, float y, float w, float h)
		{
			GameObject g = Obj(name, null, x, y);
			Box(g, w, h, true);
			return g;
		}

		// The castle's zones and the enemies' exit and anti-stack zones.
		static void Zones()
		{
			// Just inside the wall: an enemy that got in (through a gate or over a ladder) heads for the flag.
			Zone("exit_zone", 0f, -3.0f, 30f, 0.8f).AddComponent<exit_zonescript>();
			// The spawn strip: enemies leaving it take their waypoints closely again.
			Zone("antistart_zone", 0f, -12f, 30f, 2f).AddComponent<antistart_stack_scr>();
			// Stairs up onto the wall (ground 13 <-> wall 11) and into the big tower (13 <-> 12, camera moves). A stair has
			// two ends: its foot takes a unit on the ground up (layer, flags, range) to the top at Y2, and one coming
			// back to the ground layer; its head, between the foot and Y2, gives the flags and range back on the way
			// down (up_and_down: the layer is left to the foot).
			up_down_platform ws = Zone("wallstair", -10f, -2.2f, 0.6f, 0.6f).AddComponent<up_down_platform>();
			ws.A = 13; ws.B = 11; ws.Y2 = -3.6f;
			up_down_platform wh = Zone("wallstair_head", -10f, -2.9f, 0.6f, 0.3f).AddComponent<up_down_platform>();
			wh.A = 11; wh.up_and_down = true;
			up_down_platform ts = Zone("towerstair", 12.5f, 1f, 0.6f, 0.6f).AddComponent<up_down_platform>();
			ts.A = 13; ts.B = 12; ts.stairtype = true; ts.camtar = camera.transform; ts.Y2 = 2.2f;
			up_down_platform th = Zone("towerstair_head", 12.5f, 1.55f, 0.6f, 0.3f).AddComponent<up_down_platform>();
			th.A = 12; th.up_and_down = true; th.stairtype = true; th.camtar = camera.transform;
			// A room (units inside draw and fight on layer 20), the gatehouse roof (no arrows), the wall foot.
			Zone("room", -11f, 1.5f, 2f, 2f).AddComponent<inroom_scr>();
			Zone("unarrow_zone", 0f, -4.98f, 5.5f, 2f).AddComponent<unarrow_zone_scr>();
			Zone("antidown_zone", 11f, 2f, 1f, 1f).AddComponent<anti_down_scr>();
			// The build prompt: walking into the yard raises it, walking out to the field lowers it.
			GameObject prompt = Zone("build_zone", 0f, 0f, 20f, 5f);
			prompt.AddComponent<Animator>();
			prompt.AddComponent<in_build_zone>();
			out_build_zone ob = Zone("out_build_zone", 0f, -8f, 30f, 2f).AddComponent<out_build_zone>();
			ob.game = prompt;
		}

		// An enemy template: inactive, tagged "Enemy", with its AI, the path follower, the unit controller and an
		// attack hitbox child that the attack clip switches on.
		static GameObject Enemy(string name, string cls, float hp, float att, string sprite)
		{
			GameObject g = Obj(name, enemyStore, 0f, -100f);
			g.tag = "Enemy";
			g.layer = 13;
			Box(g, 0.5f, 0.8f, false);
			g.AddComponent<Animator>();
			SpriteRenderer sr = g.AddComponent<SpriteRenderer>();
			sr.sprite = new Sprite(sprite);
			PlayerControl pc = g.AddComponent<PlayerControl>();
			pc.class_name = cls; pc.CONC = conc.transform;
			pc.hp = pc.hpMAX = hp; pc.att = att;
			g.AddComponent<gameobjscript>().target = g;
			layers ly = g.AddComponent<layers>();
			ly.order = sr; ly.charac = true;
			EnemyAI ai = g.AddComponent<EnemyAI>();
			ai.target = flag.transform; ai.flag = flag.transform; ai.nothing = nothing.transform;
			Obj("netarget", g, 0f, -100f);
			Obj("volume_pack", g, 0f, -100f);
			GameObject hit = Obj("hitbox", g, 0f, -100f, false);
			Box(hit, 0.8f, 0.8f, true);
			melescriptE me = hit.AddComponent<melescriptE>();
			me.user = g.transform; me.CONC = conc.transform; me.ME = hit;
			me.knokPOW = 5f; me.knokRAND = 10;
			hit.AddComponent<layer_refer_scr>().refer = g;
			// The sensor: switched on while the enemy has no hero to fight, it makes the hero it meets the target.
			GameObject finder = Obj("finder", g, 0f, -100f, false);
			finder_chars f = finder.AddComponent<finder_chars>();
			f.Finder = g.transform; f.ME = finder; f.CONC = conc.transform; f.enemy = true;
			Box(finder, 6f, 6f, true);
			return g;
		}

		// A missile an enemy throws or shoots (its Attakuyashaya_zona): hit zone child with melescriptE.
		static GameObject Arrow()
		{
			GameObject a = Obj("goblin_arrow", enemyStore, 0f, -100f, false);
			a.tag = "arrow";
			Box(a, 0.3f, 0.1f, true);
			a.AddComponent<Animator>();
			arrowFLY af = a.AddComponent<arrowFLY>();
			af.enemys = true; af.iam = a;
			GameObject att = Obj("attarr", a, 0f, -100f);
			Box(att, 0.3f, 0.1f, true);
			melescriptE me = att.AddComponent<melescriptE>();
			me.CONC = conc.transform; me.ME = att; me.arrow = true; me.onepunch = true; me.att = 8f;
			GameObject per = Obj("perarr", a, 0f, -100f);
			prearsc pr = per.AddComponent<prearsc>();
			pr.ME = per; pr.CONC = conc.transform;
			af.attarr = att.transform; af.attarrG = att;
			af.perarr = per.transform; af.perarrG = per;
			return a;
		}

		static GameObject Grenade()
		{
			GameObject gr = Obj("goblin_grenade", enemyStore, 0f, -100f, false);
			gr.AddComponent<Animator>();
			granade_script gs = gr.AddComponent<granade_script>();
			gs.ME = gr;
			GameObject ex = Obj("explode", gr, 0f, -100f, false);
			Box(ex, 1.5f, 1.5f, true);
			melescriptE me = ex.AddComponent<melescriptE>();
			me.CONC = conc.transform; me.ME = ex; me.att = 25f; me.knokPOW = 20f; me.knokRAND = 10;
			gs.EXPLODE = ex;
			return gr;
		}

		static void Enemies()
		{
			enemyStore = Obj("enemies");
			goblinSWTemplate = Enemy("AIgoblinSW1", "goblinSW1", 60f, 4f, "goblinsword_0");
			AIgoblinSW1 sw = goblinSWTemplate.AddComponent<AIgoblinSW1>();
			sw.CONC = conc.transform; sw.netarget = goblinSWTemplate.transform.GetChild(0); sw.myvolume_pack = goblinSWTemplate.transform.GetChild(1).gameObject;

			goblinARTemplate = Enemy("AIgoblinAR1", "goblinAR1", 40f, 2f, "goblinarcher_0");
			AIgoblinAR1 ar = goblinARTemplate.AddComponent<AIgoblinAR1>();
			ar.CONC = conc.transform; ar.netarget = goblinARTemplate.transform.GetChild(0); ar.myvolume_pack = goblinARTemplate.transform.GetChild(1).gameObject;
			ar.Attakuyashaya_zona = Arrow();

			goblinGRTemplate = Enemy("AIgoblinGR1", "goblinGR1", 50f, 2f, "goblingranade_0");
			AIgoblinGR1 gr = goblinGRTemplate.AddComponent<AIgoblinGR1>();
			gr.CONC = conc.transform; gr.ME = goblinGRTemplate; gr.netarget = goblinGRTemplate.transform.GetChild(0); gr.myvolume_pack = goblinGRTemplate.transform.GetChild(1).gameObject;
			gr.Attakuyashaya_zona = Grenade();

			orcTemplate = Enemy("AIorc1", "orcAX1", 150f, 10f, "orc_0");
			AIorc1 orc = orcTemplate.AddComponent<AIorc1>();
			orc.CONC = conc.transform; orc.netarget = orcTemplate.transform.GetChild(0); orc.myvolume_pack = orcTemplate.transform.GetChild(1).gameObject;
			orc.GetComponent<PlayerControl>().arm = 2f;
			// The orc strikes from 0.5 to 1.1 off its target.
			orc.GetComponent<EnemyAI>().reach = 0.8f;

			// Templates stay in the scene inactive, as prefabs do; wave_manager copies and activates them.
			foreach (GameObject t in new[] { goblinSWTemplate, goblinARTemplate, goblinGRTemplate, orcTemplate }) t.SetActive(false);

			Taran();
			Stair();
		}

		static GameObject Crew(string name, GameObject parent, string cls, float x, float y)
		{
			GameObject c = Obj(name, parent, x, y);
			c.tag = "Enemy";
			c.layer = 13;
			Box(c, 0.5f, 0.8f, false);
			c.AddComponent<Animator>();
			PlayerControl pc = c.AddComponent<PlayerControl>();
			pc.class_name = cls; pc.CONC = conc.transform;
			c.AddComponent<gameobjscript>().target = c;
			// The zones read the path follower of every enemy that enters them (laz_scr, exit_zonescript); the crew's is
			// off, as its ram or ladder carries it.
			c.AddComponent<EnemyAI>().enabled = false;
			return c;
		}

		// The ram: a group (spawned at gate x + 5.867) holding the ram, in front of the gate, and its four crew.
		// The ram is solid (the graph is rescanned after it spawns); it and its crew move by the same steps.
		static void Taran()
		{
			taranTemplate = Obj("taran", enemyStore, 0f, -100f);
			GameObject ram = Obj("ram", taranTemplate, -5.867f, -100f);
			Box(ram, 1f, 1f, false);
			ram.AddComponent<Animator>();
			taran_sc ts = ram.AddComponent<taran_sc>();
			ts.CONC = conc.transform; ts.Gthis = taranTemplate;
			// Gates 1 and 3 (wall at y -4): the ram's head is at the gate at -5.0; it draws back to -5.6.
			ts.Ystair = -5.0f; ts.Yready = -5.6f;
			for (int i = 1; i <= 4; i++)
			{
				GameObject c = Crew("taran_goblin" + i, taranTemplate, "taran_goblin", -5.867f + (i % 2 == 0 ? 0.6f : -0.6f), -100f + (i <= 2 ? 0.3f : -0.3f));
				goblin_taran_Sc g = c.AddComponent<goblin_taran_Sc>();
				g.stair = ram.transform; g.slave_num = i;
			}
			taranTemplate.SetActive(false);
		}

		// The ladder: a group (spawned at slot x + 7.853, y -2) holding the ladder, which climbs from y -7 at the
		// slot to its Ystair, and its two carriers. On arrival it hides the slot's wall piece and its own block
		// zone, shows its step-up zones (ground 13 <-> wall 11), and gives the slot its exit as laztar.
		static void Stair()
		{
			stairTemplate = Obj("stair", enemyStore, 0f, -100f);
			GameObject ladder = Obj("ladder", stairTemplate, -7.853f, -105f);
			ladder.AddComponent<Animator>();
			SpriteRenderer sr = ladder.AddComponent<SpriteRenderer>();
			sr.sprite = new Sprite("stair_0");
			layers ly = ladder.AddComponent<layers>();
			ly.order = sr;
			stair_scr st = ladder.AddComponent<stair_scr>();
			st.CONC = conc.transform; st.Gthis = stairTemplate; st.lays = ladder.transform;
			st.Ystair = -3.6f;
			GameObject block = Obj("blockzone", ladder, -7.853f, -105.5f);
			Box(block, 1f, 0.5f, false);
			st.blockzone = block;
			st.exit = Obj("exit", ladder, -7.853f, -102.6f).transform;
			for (int u = 0; u < 2; u++)
			{
				GameObject up = Obj(u == 0 ? "UPG" : "UPG2", ladder, -7.853f, u == 0 ? -104f : -102.8f, false);
				Box(up, 0.6f, 0.3f, true);
				up_down_platform p = up.AddComponent<up_down_platform>();
				p.A = 13; p.B = 11;
				if (u == 0) st.UPG = up; else st.UPG2 = up;
			}
			for (int i = 1; i <= 2; i++)
			{
				GameObject c = Crew("stair_goblin" + i, stairTemplate, "stair_goblin", -7.853f + (i == 1 ? -0.5f : 0.5f), -105.5f);
				goblin_stairs_sc g = c.AddComponent<goblin_stairs_sc>();
				g.stair = ladder.transform; g.slave_num = i;
			}
			stairTemplate.SetActive(false);
		}

		// What a wave object holds: the counts of its three sub-waves, growing with its number. Sub-wave 2 comes
		// from wave 4 on, sub-wave 3 from wave 10 on.
		public static void WaveCounts(wave_manager w, int n)
		{
			w.goblinsSW_w1 = 1 + n / 2; w.goblinsAR_w1 = (n + 1) / 2; w.goblinsGR_w1 = n / 2; w.orcs_w1 = n / 3;
			w.tarans_w1 = 1 + n / 10; w.stairs_w1 = 1 + n / 5;
			if (n >= 4) { w.goblinsSW_w2 = n / 2; w.goblinsAR_w2 = n / 4; w.goblinsGR_w2 = n / 4; w.orcs_w2 = n / 4; w.stairs_w2 = n / 8; w.tarans_w2 = n / 15; }
			if (n >= 10) { w.goblinsSW_w3 = n / 3; w.goblinsAR_w3 = n / 4; w.goblinsGR_w3 = n / 5; w.orcs_w3 = n / 3; w.stairs_w3 = n / 10; w.tarans_w3 = n / 20; }
		}

		// The start button's wave1..wave40: inactive objects carrying wave_manager; a click activates wave N,
		// and wave_manager hides its object when the wave is won.
		static void Waves()
		{
			waveStore = Obj("waves");
			GameObject stuck = Obj("dontstaker", canvas, 0f, 0f, false);
			GameObject nakapler = Obj("nakapler_icon", canvas, 0f, 0f, false);
			start_button_click_sc sb = startBut.GetComponent<start_button_click_sc>();
			sb.CONC = conc.transform;
			sb.ME = startBut;
			Click(startBut, sb.click);
			for (int n = 1; n <= 40; n++)
			{
				GameObject wo = Obj("wave" + n, waveStore, 0f, 0f, false);
				wave_manager w = wo.AddComponent<wave_manager>();
				w.CONC = conc.transform; w.ME = wo;
				w.dontstaker = stuck; w.nakapler_icon = nakapler;
				w.wave_stak_TIMER = 6000;
				w.orc = orcTemplate; w.orcT = orcTemplate.transform;
				w.goblinSW = goblinSWTemplate; w.goblinSWT = goblinSWTemplate.transform;
				w.goblinAR = goblinARTemplate; w.goblinART = goblinARTemplate.transform;
				w.goblinGR = goblinGRTemplate; w.goblinGRT = goblinGRTemplate.transform;
				w.taran = taranTemplate; w.taranT = taranTemplate.transform.GetChild(0);
				w.stair = stairTemplate; w.stairT = stairTemplate.transform.GetChild(0);
				w.gate1 = gates[0].transform; w.gate2 = gates[1].transform; w.gate3 = gates[2].transform;
				w.stairslot1 = stairSlots[0].transform; w.stairslot2 = stairSlots[1].transform; w.stairslot3 = stairSlots[2].transform;
				w.stairslot4 = stairSlots[3].transform; w.stairslot5 = stairSlots[4].transform; w.stairslot6 = stairSlots[5].transform;
				w.stairslot7 = stairSlots[6].transform; w.stairslot8 = stairSlots[7].transform; w.stairslot9 = stairSlots[8].transform;
				w.stairslot10 = stairSlots[9].transform;
				w.stairslot1G = slotWalls[0]; w.stairslot2G = slotWalls[1]; w.stairslot3G = slotWalls[2]; w.stairslot4G = slotWalls[3];
				w.stairslot5G = slotWalls[4]; w.stairslot6G = slotWalls[5]; w.stairslot7G = slotWalls[6]; w.stairslot8G = slotWalls[7];
				w.stairslot9G = slotWalls[8]; w.stairslot10G = slotWalls[9];
				WaveCounts(w, n);
				waveObjects[n - 1] = wo;
				typeof(start_button_click_sc).GetField("wave" + n).SetValue(sb, wo);
			}
			waves = waveObjects[0].GetComponent<wave_manager>();
		}

		// Win and loss: the win/lose label (its LOSE clip closes the interface through losescr), the battle music,
		// the reward zone a dead enemy leaves (its XP to the heroes inside).
		// What the lose screen closes: the panels the other jobs have made by now.
		static void LoseScreen()
		{
			losescr ls = winlab.GetComponent<losescr>();
			ls.status = flood.statuscanvas; ls.hero = flood.herocon; ls.shop = flood.shopbut; ls.buildokn = molotocnopka;
			ls.flagic = flood.flagicon_visible_butt; ls.but2p = flood.twopl_icon; ls.butcontrol = flood.control_butt.gameObject;
			ls.flaghp = flag.GetComponent<flagHP_scr>().hpanimT.gameObject;
		}

		static void RoundEnd()
		{
			winlab = Obj("winlab", canvas);
			flood.winlabA = winlab.AddComponent<Animator>();
			losescr ls = winlab.AddComponent<losescr>();
			ls.stbut = startBut; ls.chan = changbut; ls.resur = res.gameObject;
			ls.dark = Obj("dark", canvas, 0f, 0f, false);

			music = Obj("music", null, 0f, 0f, false);
			music_scr ms = music.AddComponent<music_scr>();
			ms.aud = music.AddComponent<AudioSource>();
			GameObject loop = Obj("music_loop", music, 0f, 0f, false);
			loop.AddComponent<AudioSource>();
			ms.ciklG = loop;
			flood.music = music;

			nagrada = Obj("nagrada", null, 0f, -100f, false);
			Box(nagrada, 4f, 4f, true);
			nagrade_zone nz = nagrada.AddComponent<nagrade_zone>();
			nz.ME = nagrada;
			flood.nagrG = nagrada;
		}
	}
}
