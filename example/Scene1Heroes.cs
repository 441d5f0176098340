// Scene 1: Heroes: the hero prefabs, joystick, camera, selection, skills, allied AI, death and beds.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		// The build view's hidden unit (the camera stands over it there), the tap pointer, the fallback target,
		// the hero control panel, the skill panels, the archer's aiming stick, the beds and the heart board.
		public static GameObject inviztarget, pointer, tapPlane, nothing, herocon, archerAim, controlButton, controlCross;
		public static GameObject squaierHC, archerHC, medicHC, wizardHC;
		public static GameObject arrowPrefab, fireArrowPrefab, poisonArrowPrefab, healBoltPrefab, magicBoltPrefab;
		public static GameObject projectiles;
		public static GameObject[] beds = new GameObject[2];
		public static GameObject heartBoard;
		public static readtar pointerS;
		public static crovatina_scr heartCrov;
		public static closegamescript heartClose;

		static void BuildHeroes()
		{
			Joy joy = joystick.GetComponent<Joy>();
			CameraControl cam = camera.GetComponent<CameraControl>();
			changbutscript chang = changbut.GetComponent<changbutscript>();

			// The build view's hidden unit: it copies the joystick of the unit the camera follows (sled_script);
			// before a hero is chosen the joystick and camera aim at it.
			inviztarget = Obj("inviztarget", null, 0f, 0f);
			PlayerControl invizPc = inviztarget.AddComponent<PlayerControl>();
			invizPc.incontrol = true;
			sled_script sled = inviztarget.AddComponent<sled_script>();
			sled.MEtarget = inviztarget.transform;
			sled.camtar = camera.transform;
			nothing = Obj("nothing", null, 0f, 2f);

			// Joystick (pixels, bottom left), camera and the view switch.
			joystick.transform.position = new Vector3(160f, 160f, 0f);
			joy.target = inviztarget.transform;
			joy.inviztarget = inviztarget.transform;
			cam.target = inviztarget.transform;
			cam.inviztarget = inviztarget.transform;
			herocon = Obj("herocon", canvas);
			flood.herocon = herocon;
			chang.camtarget = camera.transform;
			chang.HEROCONtar = herocon;
			chang.buildknopka = molotocnopka;
			chang.inviztarget = inviztarget.transform;
			chang.plcon = inviztarget.transform;
			chang.joytarget = joystick.transform;
			chang.joy1 = joystick.transform;
			chang.cam1 = camera.transform;
			Click(changbut, chang.click);

			// The tap pointer. testconnect casts the tap onto the ground plane and writes the point into
			// readtar, which sits there and picks what its box touches.
			tapPlane = Obj("ground", null, 0f, 0f);
			BoxCollider ground = tapPlane.AddComponent<BoxCollider>();
			ground.size = new Vector3(100f, 100f, 1f);
			// The field as the pointer meets it: in control mode a tap on it sets the unit's walk point.
			Box(tapPlane, 100f, 100f, true);
			pointer = Obj("readtar", null, 999f, 999f);
			pointerS = pointer.AddComponent<readtar>();
			Box(pointer, 0.2f, 0.2f, true);
			pointerS.xor = 999f; pointerS.yor = 999f;
			pointerS.chengtar = changbut.transform;
			pointerS.camtarget = camera.transform;
			pointerS.joytarget = joystick.transform;
			pointerS.inviztarget = inviztarget.transform;
			pointerS.bulchengtar = Obj("bulchengtar").transform;
			chang.readnamtar = pointer.transform;
			testconnect tc = Obj("testconnect").AddComponent<testconnect>();
			tc.cutarget = pointer.transform;
			tc.target = pointer.transform;
			// Control mode: the button, the cross that leaves it, the name panel's cross.
			controlButton = Obj("control_butt", canvas);
			open_control_mod_scr ocm = controlButton.AddComponent<open_control_mod_scr>();
			flood.control_butt = controlButton.AddComponent<Button>();
			ocm.readtar = pointer.transform;
			ocm.resurs = res.gameObject;
			ocm.start = startBut;
			Click(controlButton, ocm.click);
			controlCross = Obj("control_cross", canvas, 0f, 0f, false);
			cross_control_scr ccs = controlCross.AddComponent<cross_control_scr>();
			ccs.readtarg = pointer.transform;
			Click(controlCross, ccs.click);
			pointerS.control_cross = controlCross;
			pointerS.control_XYp = Obj("control_XYp", canvas, 0f, 0f, false);
			GameObject antiflag = Obj("readnamer_antiflag", canvas);
			readnamer_antiflag_scr raf = antiflag.AddComponent<readnamer_antiflag_scr>();
			raf.readtarg = pointer.transform;
			Click(antiflag, raf.click);

			// The skill panels, shown by class of the joystick's unit.
			herocontol_chan hc = herocon.AddComponent<herocontol_chan>();
			hc.target = joystick.transform;
			squaierHC = Obj("sqaierHC", herocon, 0f, 0f, false);
			archerHC = Obj("archerHC", herocon, 0f, 0f, false);
			medicHC = Obj("mediqHC", herocon, 0f, 0f, false);
			wizardHC = Obj("wizardHC", herocon, 0f, 0f, false);
			hc.sqaierHC = squaierHC; hc.archerHC = archerHC; hc.mediqHC = medicHC; hc.wizardHC = wizardHC;
			archerHC.AddComponent<Button>();
			hc.simplarrow_X = Label("simplarrow_X", archerHC);
			hc.firearrow_X = Label("firearrow_X", archerHC);
			hc.poisonarrow_X = Label("poisonarrow_X", archerHC);
			archerAim = Obj("archerjoy", herocon, 1120f, 160f, false);
			archerAim.AddComponent<archjoy>();
			hc.archerjoy = archerAim;
			hc.archerjoyT = archerAim.transform;

			// Projectiles: prefabs, active themselves under an inactive holder (so that a copy is live at once, as a
			// copy of a prefab asset is), copied by the skills and the AIs.
			projectiles = Obj("projectiles", null, 0f, 0f, false);
			arrowPrefab = Projectile("arrow", archerPrefab);
			fireArrowPrefab = Projectile("fire_arrow", archerPrefab);
			fireArrowPrefab.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().att = 15f;
			poisonArrowPrefab = Projectile("poison_arrow", archerPrefab);
			poisonArrowPrefab.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().bafftype = 1;
			healBoltPrefab = Projectile("heal_bolt", medicPrefab);
			magicBoltPrefab = Projectile("magic_bolt", wizardPrefab);

			// Squire.
			SqButton_1 sq1 = SkillButton<SqButton_1>("sq_skill1", squaierHC);
			SqButton_2 sq2 = SkillButton<SqButton_2>("sq_skill2", squaierHC);
			SqButton_3 sq3 = SkillButton<SqButton_3>("sq_skill3", squaierHC);
			Button[] sq = { sq1.GetComponent<Button>(), sq2.GetComponent<Button>(), sq3.GetComponent<Button>() };
			sq1.target = sq2.target = sq3.target = joystick.transform;
			sq1.s1 = sq2.s1 = sq3.s1 = sq[0]; sq1.s2 = sq2.s2 = sq3.s2 = sq[1]; sq1.s3 = sq2.s3 = sq[2];
			sq1.skillB = sq[0]; sq2.skillB = sq[1]; sq3.skillB = sq[2];
			Click(sq1.gameObject, sq1.skill); Click(sq2.gameObject, sq2.skill); Click(sq3.gameObject, sq3.skill);
			hc.sqsk3 = sq3.gameObject;

			// Archer: the aiming stick's switch, the normal and hard shots, the dodge and the arrow rain.
			button_1 ar1 = SkillButton<button_1>("ar_aim", archerHC);
			button_2 ar2 = SkillButton<button_2>("ar_skill1", archerHC);
			button_3 ar3 = SkillButton<button_3>("ar_hardshot", archerHC);
			arc_Button2 arc2 = SkillButton<arc_Button2>("ar_skill2", archerHC);
			arc_Button3 arc3 = SkillButton<arc_Button3>("ar_skill3", archerHC);
			Button[] ar = { ar2.GetComponent<Button>(), arc2.GetComponent<Button>(), arc3.GetComponent<Button>() };
			ar1.target = ar2.target = ar3.target = arc2.target = arc3.target = joystick.transform;
			ar1.joytarget = archerAim.transform;
			ar2.s1 = ar3.s1 = arc2.s1 = arc3.s1 = archerAim.transform;
			ar2.s2 = ar3.s2 = ar[0]; ar2.s3 = ar3.s3 = ar3.GetComponent<Button>();
			arc2.s11 = ar[0]; arc2.s2 = ar[1]; arc2.s3 = ar[2];
			arc3.s2 = ar[1]; arc3.s3 = ar[2];
			ar2.skillB = ar[0]; ar3.skillB = ar3.GetComponent<Button>(); arc2.skillB = ar[1]; arc3.skillB = ar[2];
			ar2.Attakuyashaya_zona = ar3.Attakuyashaya_zona = arrowPrefab;
			// The hard shot's arrow, whose range and speed it sets every frame: the prefab until it has shot.
			ar3.EBANY_UNTY = arrowPrefab;
			arc3.Attakuyashaya_zona = arrowPrefab; arc3.Attakuyashaya_zona_fire = fireArrowPrefab; arc3.Attakuyashaya_zona_poison = poisonArrowPrefab;
			Click(ar2.gameObject, ar2.skill); Click(ar3.gameObject, ar3.skill); Click(arc2.gameObject, arc2.skill); Click(arc3.gameObject, arc3.skill);
			hc.arsk3 = arc3.gameObject;

			// Medic: the heal bolt and the carry.
			MedButton_2 md2 = SkillButton<MedButton_2>("med_skill2", medicHC);
			MedButton_3 md3 = SkillButton<MedButton_3>("med_skill3", medicHC);
			Button[] md = { Obj("med_skill1", medicHC).AddComponent<Button>(), md2.GetComponent<Button>(), md3.GetComponent<Button>() };
			md2.target = md3.target = joystick.transform;
			md2.s1 = md3.s1 = md[0]; md2.s2 = md3.s2 = md[1]; md2.s3 = md3.s3 = md[2];
			md2.skillB = md[1]; md3.skillB = md[2];
			md2.Attakuyashaya_zona = md3.Attakuyashaya_zona = healBoltPrefab;
			Click(md2.gameObject, md2.skill); Click(md3.gameObject, md3.skill);

			// Wizard: the bolt, the shield (given by the next tap on a hero, through readtar) and the wave.
			WizButton_1 wz1 = SkillButton<WizButton_1>("wiz_skill1", wizardHC);
			WizButton_2 wz2 = SkillButton<WizButton_2>("wiz_skill2", wizardHC);
			WizButton_3 wz3 = SkillButton<WizButton_3>("wiz_skill3", wizardHC);
			Button[] wz = { wz1.GetComponent<Button>(), wz2.GetComponent<Button>(), wz3.GetComponent<Button>() };
			wz1.target = wz2.target = wz3.target = joystick.transform;
			wz1.s1 = wz2.s1 = wz3.s1 = wz[0]; wz1.s2 = wz2.s2 = wz3.s2 = wz[1]; wz1.s3 = wz2.s3 = wz3.s3 = wz[2];
			wz1.skillB = wz[0]; wz3.skillB = wz[2];
			wz2.readtartarget = pointer.transform;
			wz2.chr = Obj("chr", wz2.gameObject);
			wz2.chr.AddComponent<Animator>();
			wz1.Attakuyashaya_zona = magicBoltPrefab; wz3.Attakuyashaya_zona = magicBoltPrefab;
			Click(wz1.gameObject, wz1.skill); Click(wz2.gameObject, wz2.skill); Click(wz3.gameObject, wz3.skill);
			hc.wizsk2 = wz2.gameObject; hc.wizsk3 = wz3.gameObject;

			// The heart board and the beds.
			heartBoard = HeartBoard();
			Canvas controlUI = herocon.AddComponent<Canvas>(), changeViewUI = changbut.AddComponent<Canvas>();
			for (int i = 0; i < beds.Length; i++)
			{
				beds[i] = Obj("bed" + (i + 1), null, 3f + i, 4f);
				beg_waitzone_sc bed = beds[i].AddComponent<beg_waitzone_sc>();
				Box(beds[i], 0.4f, 0.6f, true);
				bed.vederko = heartCrov.transform;
				bed.quarryboard = heartBoard;
				bed.controlUI = controlUI;
				bed.changeViewUI = changeViewUI;
			}
			closegamescript close = heartClose;
			close.controlUI = controlUI;
			close.changeViewUI = changeViewUI;

			// The hero prefabs.
			HeroPrefab(squaierPrefab, "squaier");
			HeroPrefab(archerPrefab, "archer");
			HeroPrefab(medicPrefab, "medic");
			HeroPrefab(wizardPrefab, "wizard");
			AIarcher1 arAI = archerPrefab.GetComponent<AIarcher1>();
			arAI.Attakuyashaya_zona = arrowPrefab; arAI.Attakuyashaya_zona_fire = fireArrowPrefab; arAI.Attakuyashaya_zona_poison = poisonArrowPrefab;
			arAI.simpl_arrow_X = 20;
			// The archer strikes close from 0.1 to 0.2 off its target.
			archerPrefab.GetComponent<EnemyAI>().reach = 0.15f;
			AImedic1 mdAI = medicPrefab.GetComponent<AImedic1>();
			mdAI.Attakuyashaya_zona = healBoltPrefab;
			mdAI.jo1 = joystick.transform; mdAI.joytar = joystick.transform;
			AIwizard1 wzAI = wizardPrefab.GetComponent<AIwizard1>();
			wzAI.Attakuyashaya_zona = magicBoltPrefab;
		}

		// A hero: its class AI, path follower, animator and sprite, body box, and as children the sensor
		// (finder_chars), the melee hitbox (switched on by the attack clips), the level/heal effects, the tap
		// icon (player_reader) and its control-mode flag.
		static void HeroPrefab(GameObject g, string className)
		{
			g.layer = 13;
			PlayerControl pc = g.GetComponent<PlayerControl>();
			pc.class_name = className;
			pc.CONC = conc.transform;
			pc.incontrol = true;
			pc.needEnemy = true;
			if (className == "archer") { pc.dalnostpolyota = 70f; pc.speed_fly = 0.06f; }
			g.AddComponent<Animator>();
			SpriteRenderer sr = g.AddComponent<SpriteRenderer>();
			sr.sprite = new Sprite(className);
			// Draw order from height and the layer it stands on (stairs, walls, towers).
			layers ly = g.AddComponent<layers>();
			ly.order = sr; ly.charac = true;
			gameobjscript gos = g.AddComponent<gameobjscript>();
			gos.target = g;
			EnemyAI ea = g.AddComponent<EnemyAI>();
			ea.nothing = nothing.transform;
			ea.target = nothing.transform;
			Box(g, 0.3f, 0.5f, false);
			switch (className)
			{
				case "squaier": g.AddComponent<AIsquaier1>().CONC = conc.transform; break;
				case "archer":
					// netarget (archer, medic, wizard): where its shots start.
					AIarcher1 a = g.AddComponent<AIarcher1>();
					a.CONC = conc.transform; a.netarget = Obj("netarget", g).transform;
					break;
				case "medic":
					AImedic1 m = g.AddComponent<AImedic1>();
					m.CONC = conc.transform;
					m.netarget = Obj("netarget", g).transform;
					// The drag zones: the one facing napr is on while carrying (find_zhmoorik).
					m.zhvozU = Zhvoz(g, "zhvozU", 0f, 0.3f, 1); m.zhvozR = Zhvoz(g, "zhvozR", 0.3f, 0f, 2);
					m.zhvozD = Zhvoz(g, "zhvozD", 0f, -0.3f, 3); m.zhvozL = Zhvoz(g, "zhvozL", -0.3f, 0f, 4);
					break;
				case "wizard":
					AIwizard1 w = g.AddComponent<AIwizard1>();
					w.CONC = conc.transform;
					w.netarget = Obj("netarget", g).transform;
					w.wavesound = Obj("wavesound", g, 0f, 0f, false);
					GameObject wave = Obj("rashwav", g, 0f, 0f, false);
					w.rashwav = wave.transform;
					melescriptP wm = Hitbox(wave, g, 1f, 1f);
					wm.knokPOW = 20f;
					break;
			}

			GameObject finder = Obj("finder", g);
			finder_chars f = finder.AddComponent<finder_chars>();
			f.Finder = g.transform; f.ME = finder; f.CONC = conc.transform;
			f.findenemy = true;
			Box(finder, 6f, 6f, true);

			// The attack zone is also a probe that opens a trainer's board (quaryy_minigame, sawmil_minigame). Its
			// melescriptP reads ME only as a one-punch zone, so its ME is Fill's placeholder, not the zone: a trainer's
			// zone that uses up its probe takes that, not the hero's hitbox.
			GameObject att = Obj("attzone", g, 0f, 0f, false);
			att.tag = "opengameer";
			Hitbox(att, g, 0.5f, 0.5f);

			GameObject buff = Obj("buff", g);
			buff.AddComponent<Animator>();
			buff.AddComponent<buff_anims>();
			pc.bufanimator = buff.transform;

			GameObject icon = Obj("icon", g, 0f, 0.4f);
			icon.tag = "player_reader";
			char_icon_scr ic = icon.AddComponent<char_icon_scr>();
			ic.user = g.transform;
			Box(icon, 0.4f, 0.4f, true);

			GameObject flag = Obj("flag", g, 0f, 0f, false);
			chartar_scr ct = flag.AddComponent<chartar_scr>();
			ct.user = g.transform; ct.ME = flag;
			Box(flag, 0.3f, 0.3f, true);
			pc.personalFLAG = flag;
		}

		static melescriptP Hitbox(GameObject zone, GameObject user, float w, float h)
		{
			melescriptP m = zone.AddComponent<melescriptP>();
			m.user = user.transform; m.CONC = conc.transform;
			m.knokPOW = 5f; m.knokRAND = 10;
			Box(zone, w, h, true);
			return m;
		}

		static GameObject Zhvoz(GameObject medic, string name, float x, float y, int napr)
		{
			GameObject z = Obj(name, medic, x, y, false);
			find_zhmoorik fz = z.AddComponent<find_zhmoorik>();
			fz.user = medic.transform; fz.anapr = napr;
			Box(z, 0.4f, 0.4f, true);
			return z;
		}

		// A projectile: arrowFLY on the flying object, its hitbox (melescriptP, and heal_scr too for the medic's bolt)
		// and its dodge warning (prearsc) as children. Its user is its class's prefab, which the one who fires it
		// replaces with itself where its script does so (the archer's skill buttons and volleys do not).
		static GameObject Projectile(string name, GameObject shooter)
		{
			GameObject p = Obj(name, projectiles);
			p.AddComponent<Animator>();
			arrowFLY a = p.AddComponent<arrowFLY>();
			a.iam = p;
			GameObject att = Obj("attarr", p);
			melescriptP m = att.AddComponent<melescriptP>();
			m.ME = att; m.CONC = conc.transform; m.arrow = true; m.onepunch = true; m.user = shooter.transform;
			Box(att, 0.2f, 0.2f, true);
			if (shooter == medicPrefab)
			{
				// The medic's bolt heals allies and hurts enemies: AImedic1 fires it to heal or to attack and names
				// its medic in the one script it means.
				heal_scr h = att.AddComponent<heal_scr>();
				h.ME = att; h.CONC = conc.transform; h.onepunch = true; h.user = m.user;
			}
			// The archer's arrows and the wizard's bolt are the probes that open their trainers' boards (quaryy_minigame),
			// which use them up.
			else att.tag = "opengameer";
			GameObject pre = Obj("perarr", p, 0.5f, 0f);
			prearsc pr = pre.AddComponent<prearsc>();
			pr.ME = pre; pr.CONC = conc.transform;
			Box(pre, 0.3f, 0.3f, true);
			a.attarr = att.transform; a.attarrG = att;
			a.perarr = pre.transform; a.perarrG = pre;
			return p;
		}

		static T SkillButton<T>(string name, GameObject panel) where T : MonoBehaviour, new()
		{
			GameObject b = Obj(name, panel);
			b.AddComponent<Button>();
			return b.AddComponent<T>();
		}

		// The heart board: three hearts to tap, the timer, the ready/go flags, the meter, the reward and its close.
		static GameObject HeartBoard()
		{
			GameObject board = Obj("heartboard", canvas, 0f, 0f, false);
			board.AddComponent<Animator>();
			GameObject crov = Obj("crovatina", board);
			crovatina_scr c = crov.AddComponent<crovatina_scr>();
			heartCrov = c;
			heart_scr[] hearts = new heart_scr[3];
			for (int i = 0; i < 3; i++)
			{
				GameObject h = Obj("heart" + (i + 1), board);
				h.AddComponent<Animator>();
				hearts[i] = h.AddComponent<heart_scr>();
				hearts[i].bed = crov.transform;
				hearts[i].hpran = 4;
				Click(h, hearts[i].Click);
			}
			c.T1 = hearts[0].transform; c.T2 = hearts[1].transform; c.T3 = hearts[2].transform;
			GameObject timer = Obj("heart_timer", board);
			timer.AddComponent<Animator>();
			// The timer clip counts time down from 10 seconds.
			timer.AddComponent<heart_timer>().time = 10f;
			c.HT = timer.transform;
			c.redygo = Obj("readygo", board).AddComponent<readygo_sc>().transform;
			GameObject meter = Obj("awsometr", board);
			meter.AddComponent<gameinf_hpmetr>();
			c.awsometr = meter.transform;
			c.awsometrG = meter;
			c.nagrade = Label("nagrade", board);
			c.nagradepic = Obj("nagradepic", board);
			c.nagradepic.AddComponent<Animator>();
			GameObject close = Obj("close", board);
			closegamescript cg = close.AddComponent<closegamescript>();
			cg.quarryboard = board;
			heartClose = cg;
			c.Tnagrade = close.transform;
			return board;
		}
	}
}
