// Scene 1: Building: build marks and buildings, recruiting, the shop and upgrades, level-up and stats.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		static void BuildBuilding()
		{
			Building.Build();
		}

		// This group's objects, kept apart from the other groups' names.
		public static class Building
		{
			// The tap reader (the heroes' readtar) that the build menus read their plot from.
			public static readtar buildReader;
			// Build menus, marks and the building prefabs (kept inactive in the scene, copied when placed).
			public static GameObject bulmenu, wallmenu, archmenu, wizmenu, squarmenu, medmenu, sawmenu, qarmenu, archerymenu;
			public static GameObject[] plots = new GameObject[3], wallMarks = new GameObject[2];
			public static GameObject kotelMark, kotel;
			public static GameObject archeryPrefab, squaeryPrefab, infirmaryPrefab, wizardyPrefab, wallPrefab;
			// The shop, its recruit buy button and the castle-upgrade board.
			public static GameObject shopButton, shop, buyUnit, upgradesButton, upgradeBoard, questConfirm, upgrOk;
			// The stats window of the selected hero.
			public static GameObject statusCanvas, charhar, charWindow, upgraddde;

			public static void Build()
			{
				BuildReader();
				BuildMarks();
				BuildMenus();
				BuildShop();
				BuildUpgradeBoard();
				BuildStats();
			}

			// The tap pointer is the heroes' readtar: a tap in build mode on a build mark opens its class's menu.
			static void BuildReader()
			{
				buildReader = pointerS;
			}

			static GameObject Mark(string name, float x, float y, int klass)
			{
				GameObject g = Obj(name, null, x, y);
				g.tag = "build_mark";
				Box(g, 1.6f, 1.6f, true);
				build_mark_script m = g.AddComponent<build_mark_script>();
				m.iam = g;
				m.mark_klass = klass;
				// A tapped mark is what the camera and the joystick follow, and the scripts that read them
				// (sled_script, the stats window) take its PlayerControl, as they take a unit's.
				g.AddComponent<PlayerControl>();
				return g;
			}

			// A troop building: a build mark of its class (tapping it opens its menu), solid for the paths,
			// with four stages on each of two upgrade lines (each stage adds its bonus when it starts) and
			// three trainer stages.
			static GameObject Prefab(string name, int klass, string line1, string line2)
			{
				GameObject g = Mark(name, 0f, 0f, klass);
				g.SetActive(false);
				g.GetComponent<BoxCollider2D>().isTrigger = false;
				upgrad_flood_sc u = g.AddComponent<upgrad_flood_sc>();
				GameObject[] s1 = Stages(g, "type_1_up_", line1), s2 = Stages(g, "type_2_up_", line2);
				u.type_1_up_1 = s1[0]; u.type_1_up_2 = s1[1]; u.type_1_up_3 = s1[2]; u.type_1_up_4 = s1[3];
				u.type_2_up_1 = s2[0]; u.type_2_up_2 = s2[1]; u.type_2_up_3 = s2[2]; u.type_2_up_4 = s2[3];
				GameObject[] t = Stages(g, "type_game_up_", null);
				u.type_game_up_1 = t[0]; u.type_game_up_2 = t[1]; u.type_game_up_3 = t[2]; u.type_game_up_4 = t[3];
				return g;
			}

			static GameObject[] Stages(GameObject building, string prefix, string type)
			{
				GameObject[] s = new GameObject[4];
				for (int i = 0; i < 4; i++)
				{
					s[i] = Obj(prefix + (i + 1), building, 0f, 0f, false);
					if (type == null) continue;
					upgrade_onstart_scr up = s[i].AddComponent<upgrade_onstart_scr>();
					up.type = type;
					up.Fvalue = 1f;
					up.CONC = conc.transform;
				}
				return s;
			}

			static void BuildMarks()
			{
				// In the castle yard (in the opening view, on readtar's 3.2 grid): three plots, two wall marks side by side.
				plots[0] = Mark("plot1", -6.4f, 1.6f, 1);
				plots[1] = Mark("plot2", -3.2f, 1.6f, 1);
				plots[2] = Mark("plot3", 3.2f, 1.6f, 1);
				for (int i = 0; i < 2; i++) wallMarks[i] = Mark("wallmark" + (i + 1), 3.2f * i + 3.2f, -1.6f, 2);
				// The cauldron's place on the front wall, over the ladder slots 3 and 4: building it switches on the
				// cauldron standing there.
				kotelMark = Mark("kotelmark", -5f, -4f, 2);
				kotel = Obj("kotel", null, -5f, -4f, false);
				kotel.tag = "fortif";
				Box(kotel, 1f, 1f, true);
				kotel.AddComponent<Animator>();
				kotel_s_GOVNISHEM_script k = kotel.AddComponent<kotel_s_GOVNISHEM_script>();
				// The pour: below the cauldron, on while the clip holds creatGAVNINOOOO.
				k.govno = Obj("govno", kotel, -5f, -6f, false);
				Box(k.govno, 1f, 3f, true);
				podliva_sc pour = k.govno.AddComponent<podliva_sc>();
				pour.ME = k.govno;
				pour.user = kotel.transform;
				pour.CONC = conc.transform;
				kotelMark.GetComponent<build_mark_script>().special1 = kotel;
				// What the cauldron replaces there; a mark without one is offered no cauldron.
				kotelMark.GetComponent<build_mark_script>().special_block = Obj("kotel_place", kotelMark, -5f, -4f);

				archeryPrefab = Prefab("archery", 3, "archer_att", "archer_att");
				wizardyPrefab = Prefab("wizardy", 4, "wizard_armor", "wizarrd_mpreg");
				squaeryPrefab = Prefab("squaery", 5, "squaier_armor", "squaier_att");
				infirmaryPrefab = Prefab("infirmary", 6, "medic_armor", "medic_heal");
				// The archery's third and fourth lines: poison arrows and armour.
				upgrad_flood_sc au = archeryPrefab.GetComponent<upgrad_flood_sc>();
				GameObject[] s3 = Stages(archeryPrefab, "type_3_up_", "archer_att"), s4 = Stages(archeryPrefab, "type_4_up_", "archer_armor");
				au.type_3_up_1 = s3[0]; au.type_3_up_2 = s3[1]; au.type_3_up_3 = s3[2]; au.type_3_up_4 = s3[3];
				au.type_4_up_1 = s4[0]; au.type_4_up_2 = s4[1]; au.type_4_up_3 = s4[2]; au.type_4_up_4 = s4[3];

				// A wall piece: solid, with a joint at each end whose cap hides when it meets a neighbour's
				// joint, and a middle joint (upwollconect) that hides its cover once walled in on four sides.
				wallPrefab = Obj("wallpiece", null, 0f, 0f, false);
				Box(wallPrefab, 3.2f, 0.8f, false);
				// Every placed piece carries a build mark (its plot is recorded there); a wall's opens no menu.
				build_mark_script wm = wallPrefab.AddComponent<build_mark_script>();
				wm.iam = wallPrefab;
				wm.mark_klass = 0;
				foreach (float side in new[] { -1.6f, 1.6f })
				{
					GameObject joint = Obj(side < 0 ? "jointL" : "jointR", wallPrefab, side, 0f);
					joint.tag = "wallcon";
					Box(joint, 0.4f, 0.4f, true);
					joint.AddComponent<wallconnect>().target = Obj("cap", joint, side, 0f);
				}
				GameObject mid = Obj("jointM", wallPrefab);
				mid.tag = "wollcon";
				Box(mid, 3.6f, 3.6f, true);
				upwollconect uw = mid.AddComponent<upwollconect>();
				uw.target = Obj("cover", mid);
				mid.AddComponent<gameobjscript>().target = uw.target;
			}

			// A menu entry (viborpostriki): tapping it shows its buy button; the buy button places,
			// demolishes or upgrades (what the scene wires to it).
			static viborpostriki Entry(GameObject menu, string name, GameObject prefab, string build, string upgrade, int gold, int stone, int wood, bool locked)
			{
				GameObject g = Obj(name, menu);
				g.AddComponent<Image>();
				viborpostriki v = g.AddComponent<viborpostriki>();
				v.prefab = prefab;
				v.build_name = build;
				v.apgreyd_type = upgrade;
				v.gold_price = gold; v.stone_price = stone; v.wood_price = wood;
				v.Gthis = g; v.Tthis = g.transform;
				v.CONC = conc.transform;
				v.ress = res.transform;
				v.curtarget = buildReader.transform;
				v.intaractable_now = !locked;
				v.buybut = Obj(name + "_buy", menu, 0f, 0f, false);
				Click(g, v.nobuyclick);
				if (upgrade != "") Click(v.buybut, v.uninvizclick);
				// Demolishing also closes the building's menu (its On Click list), as the building is gone.
				else if (prefab == null && build != "") Click(v.buybut, () => { v.destrclick(); menu.SetActive(false); });
				else Click(v.buybut, v.click);
				return v;
			}

			public static viborpostriki buildArchery, buildSquaery, buildInfirmary, buildWizardy, buildWall, buildKotel;

			static void BuildMenus()
			{
				bulmenu = Obj("bulmenu", canvas, 0f, 0f, false);
				wallmenu = Obj("wallmenu", canvas, 0f, 0f, false);
				archmenu = Obj("archmenu", canvas, 0f, 0f, false);
				wizmenu = Obj("wizmenu", canvas, 0f, 0f, false);
				squarmenu = Obj("squarmenu", canvas, 0f, 0f, false);
				medmenu = Obj("medmenu", canvas, 0f, 0f, false);
				sawmenu = Obj("sawmenu", canvas, 0f, 0f, false);
				qarmenu = Obj("qarmenu", canvas, 0f, 0f, false);
				archerymenu = Obj("archerymenu", canvas, 0f, 0f, false);

				// A plot's menu: the four troop buildings; archery, infirmary and wizard tower wait for
				// their castle upgrades.
				buildSquaery = Entry(bulmenu, "build_squaery", squaeryPrefab, "sqaery", "", 1000, 200, 200, false);
				buildArchery = Entry(bulmenu, "build_archery", archeryPrefab, "archery", "", 1000, 100, 300, true);
				buildInfirmary = Entry(bulmenu, "build_infirmary", infirmaryPrefab, "infirmary", "", 1000, 300, 100, true);
				buildWizardy = Entry(bulmenu, "build_wizardy", wizardyPrefab, "wizardy", "", 1500, 300, 300, true);
				// A wall mark's menu: a wall piece, or the cauldron (special: switched on in place).
				buildWall = Entry(wallmenu, "build_wall", wallPrefab, "", "", 100, 100, 0, false);
				buildKotel = Entry(wallmenu, "build_kotel", null, "", "", 300, 200, 0, true);
				buildKotel.special_type = true;

				// Each building's menu: demolish (a refund: negative prices) and its upgrade lines.
				Entry(archmenu, "destroy_archery", null, "archery", "", -500, -50, -150, false);
				Entry(archmenu, "archery_simplearrow", null, "", "archery_simplearrow", 300, 0, 100, false);
				Entry(archmenu, "archery_poisonarrow", null, "", "archery_poisonarrow", 500, 0, 100, true);
				Entry(archmenu, "archery_armorup", null, "", "archery_armorup", 300, 100, 0, false);
				Entry(archmenu, "archery_trener", null, "", "archery_trener", 200, 0, 0, false);
				Entry(squarmenu, "destroy_squaery", null, "sqaery", "", -500, -100, -100, false);
				Entry(squarmenu, "squaery_armorup", null, "", "squaery_armorup", 300, 100, 0, false);
				Entry(squarmenu, "squaery_attup", null, "", "squaery_attup", 300, 0, 100, false);
				Entry(squarmenu, "squaery_trener", null, "", "squaery_trener", 200, 0, 0, false);
				Entry(medmenu, "destroy_infirmary", null, "infirmary", "", -500, -150, -50, false);
				Entry(medmenu, "infirmary_armorup", null, "", "infirmary_armorup", 300, 100, 0, false);
				Entry(medmenu, "infirmary_healup", null, "", "infirmary_healup", 300, 0, 100, false);
				Entry(medmenu, "infirmary_trener", null, "", "infirmary_trener", 200, 0, 0, false);
				Entry(wizmenu, "destroy_wizardy", null, "wizardy", "", -750, -150, -150, false);
				Entry(wizmenu, "wizardy_armorup", null, "", "wizardy_armorup", 300, 100, 0, false);
				Entry(wizmenu, "wizardy_mpup", null, "", "wizardy_mpup", 300, 0, 100, false);
				Entry(wizmenu, "wizardy_trener", null, "", "wizardy_trener", 200, 0, 0, false);

				// The hammer: build mode on and off, the menus closed.
				openbuildmenuscript hammer = molotocnopka.GetComponent<openbuildmenuscript>();
				hammer.bulmenu = bulmenu; hammer.wallmenu = wallmenu; hammer.archmenu = archmenu; hammer.wizmenu = wizmenu;
				hammer.squarmenu = squarmenu; hammer.medmenu = medmenu; hammer.sawmenu = sawmenu; hammer.qarmenu = qarmenu;
				hammer.archerymenu = archerymenu;
				hammer.readzone = buildReader.gameObject;
				hammer.readzonet = buildReader.transform;
				Click(molotocnopka, hammer.Click);
				// A tapped build mark opens its class's menu.
				buildReader.bulmenu = bulmenu; buildReader.wallmenu = wallmenu; buildReader.archmenu = archmenu; buildReader.wizmenu = wizmenu;
				buildReader.squarmenu = squarmenu; buildReader.medmenu = medmenu; buildReader.sawmenu = sawmenu; buildReader.qarmenu = qarmenu;
				// The pointer's starting pick (set in the scene): the build entries read a mark from it every frame.
				buildReader.starget = plots[0].transform;
			}

			static void BuildShop()
			{
				// The shop toggle: shown when the round starts, hidden in build mode and in hero view.
				shopButton = Obj("shopbutton", canvas, 0f, 0f, false);
				Toggle tog = shopButton.AddComponent<Toggle>();
				ShopButtonScr sb = shopButton.AddComponent<ShopButtonScr>();
				ban_shop_batt_scr ban = shopButton.AddComponent<ban_shop_batt_scr>();
				shop = Obj("shop", canvas);
				sb.shopMenu = shop.AddComponent<Canvas>();
				// Its animator is off (no "shopanimOut" clip hides it), so ShopButtonScr hides the canvas itself on close.
				shop.AddComponent<Animator>().enabled = false;
				Scale_view sv = shop.AddComponent<Scale_view>();
				sv.notwo = true; sv.passive = true; sv.pastime = 0;
				sb.shop = shop;
				sb.shopTog = tog;
				sb.buildmode = molotocnopka;
				// While open, the shop hides the hero control panel and the view button (the heroes' canvases).
				sb.controlUI = herocon.GetComponent<Canvas>();
				sb.changeViewUI = changbut.GetComponent<Canvas>();
				sb.CONC = conc.transform;
				sb.togle = shopButton.transform;
				ban.shop = shop.transform;
				ban.me = tog;
				// A tap on the toggle flips it and calls its On Value Changed; a locked toggle takes no tap.
				Click(shopButton, () => { if (tog.interactable) { tog.isOn = !tog.isOn; sb.ShopPressed(); } });
				flood.shopbut = shopButton;
				molotocnopka.GetComponent<openbuildmenuscript>().shopbutt = shopButton;
				changbut.GetComponent<changbutscript>().shop = shopButton;

				// Recruiting: the four entries hand their unit to the buy button, which spawns it at a
				// building of its class. An entry shows once a building of its class stands.
				buyUnit = Obj("buyunit", shop);
				buy_sold_buybutt bb = buyUnit.AddComponent<buy_sold_buybutt>();
				bb.ress = res.transform;
				bb.CONC = conc.transform;
				bb.squaer = squaierPrefab; bb.archer = archerPrefab; bb.medic = medicPrefab; bb.wizard = wizardPrefab;
				bb.gold_text = flood.gold_text; bb.stone_text = flood.stone_text; bb.wood_text = flood.wood_text;
				bb.shopTog = tog;
				Click(buyUnit, bb.click);
				sb.buyButton = buyUnit.GetComponent<Button>();
				// Locked until an entry hands it a unit (buy_sold_buybutt then sets it by the price).
				sb.buyButton.interactable = false;
				Recruit(squbuy, squaierPrefab, "squaier", 100, 0, 0, buyUnit);
				Recruit(archbuy, archerPrefab, "archer", 100, 0, 50, buyUnit);
				Recruit(medbuy, medicPrefab, "medic", 100, 50, 0, buyUnit);
				Recruit(wizbuy, wizardPrefab, "wizard", 200, 0, 0, buyUnit);
			}

			static void Recruit(GameObject entry, GameObject prefab, string cls, int gold, int stone, int wood, GameObject buy)
			{
				entry.transform.SetParent(shop.transform);
				entry.SetActive(false);
				buy_sold_script s = entry.GetComponent<buy_sold_script>();
				s.prefab = prefab;
				s.Tthis = entry.transform;
				s.buyT = buy.transform;
				s.class_name = cls;
				s.gold_price = gold; s.stone_price = stone; s.wood_price = wood;
				s.ress = res.transform;
				Click(entry, s.click);
			}

			public static upbrgade_script upArcherybuilders, upStone1, upStone2, upStone3, upWalls, upGate, upKotel;

			static upbrgade_script Upgrade(string name, string type, float gold, float stone, float wood, bool shown)
			{
				GameObject g = Obj(name, upgradeBoard, 0f, 0f, shown);
				g.AddComponent<Animator>();
				upbrgade_script u = g.AddComponent<upbrgade_script>();
				u.type = type;
				u.gold = gold; u.stone = stone; u.wood = wood;
				u.ress = res.transform;
				u.CONC = conc.transform;
				u.buybut = questConfirm.transform;
				u.buybutG = questConfirm.GetComponent<Button>();
				u.gold_text = flood.gold_text; u.stone_text = flood.stone_text; u.wood_text = flood.wood_text;
				Click(g, u.click);
				return u;
			}

			static void BuildUpgradeBoard()
			{
				ShopButtonScr sb = shopButton.GetComponent<ShopButtonScr>();
				// The shop's upgrades button opens the board over the shop.
				upgradesButton = Obj("upgrades", shop);
				upgradesbutt ub = upgradesButton.AddComponent<upgradesbutt>();
				Click(upgradesButton, () => { ub.openthis(); sb.UPGRPressed(); });
				flood.upgradeB = upgradesButton.GetComponent<Button>();
				upgradeBoard = Obj("upgrboard", canvas, 0f, 0f, false);
				sb.upgrnoardG = upgradeBoard;
				sb.upgred = upgradeBoard.transform;
				// Confirm: the staged entry applies and pays on its next frame.
				questConfirm = Obj("confirm", upgradeBoard);
				questConfirm.AddComponent<Button>();
				quest_button q = questConfirm.AddComponent<quest_button>();
				q.ME = questConfirm.GetComponent<Button>();
				q.CONC = conc.transform;
				Click(questConfirm, q.buythis);
				// OK closes the board back to the shop.
				upgrOk = Obj("upgrok", upgradeBoard);
				upgrOK ok = upgrOk.AddComponent<upgrOK>();
				ok.togle = shopButton.transform;
				ok.gold_text = flood.gold_text; ok.stone_text = flood.stone_text; ok.wood_text = flood.wood_text;
				Click(upgrOk, () => { ok.closethis(); sb.UPGROKPressed(); });
				sb.upgrOK = upgrOk.transform;

				upArcherybuilders = Upgrade("up_archerybuilders", "archerybuilders", 500, 100, 200, true);
				upArcherybuilders.inbuT = buildArchery.transform;
				upArcherybuilders.inbu = buildArchery.GetComponent<Button>();
				upbrgade_script inf = Upgrade("up_infirmarybuilds", "infirmarybuilds", 500, 200, 100, true);
				inf.inbuT = buildInfirmary.transform;
				inf.inbu = buildInfirmary.GetComponent<Button>();
				upbrgade_script wiz = Upgrade("up_wizadybuilds", "wizadybuilds", 700, 200, 200, true);
				wiz.inbuT = buildWizardy.transform;
				wiz.inbu = buildWizardy.GetComponent<Button>();
				upKotel = Upgrade("up_kotel", "CHANPOLNIYGOVNIIIIIIISHA", 400, 200, 0, true);
				upKotel.inbuT = buildKotel.transform;
				upKotel.inbu = buildKotel.GetComponent<Button>();
				// The quarry line: each tier shows the next.
				upStone3 = Upgrade("up_stone3", "stoneup3", 900, 0, 300, false);
				upStone2 = Upgrade("up_stone2", "stoneup2", 600, 0, 200, false);
				upStone2.unlock = upStone3.gameObject;
				upStone1 = Upgrade("up_stone1", "stoneup1", 300, 0, 100, true);
				upStone1.unlock = upStone2.gameObject;
				// The castle's walls and gates (the battle's objects, hidden until bought); the walls' art then draws
				// 1.6 lower.
				upWalls = Upgrade("up_walls", "wallsbul", 600, 400, 100, true);
				upWalls.menu_upgr = walls;
				GameObject art = Obj("walls_art", walls, 0f, -4f);
				SpriteRenderer sr = art.AddComponent<SpriteRenderer>();
				sr.sprite = new Sprite("walls");
				art.AddComponent<layers>().order = sr;
				upWalls.menu_upgr2 = art;
				upGate = Upgrade("up_gate", "gatebul", 800, 300, 300, true);
				upGate.menu_upgr = gatesGroup;
			}

			static void BuildStats()
			{
				// The stats canvas: switched on when the round starts (a hero then exists).
				statusCanvas = Obj("statuscanvas", canvas, 0f, 0f, false);
				flood.statuscanvas = statusCanvas;
				changbut.GetComponent<changbutscript>().status = statusCanvas;
				charhar = Obj("charhar", statusCanvas);
				charhar.AddComponent<Animator>();
				charhar_op op = charhar.AddComponent<charhar_op>();
				op.target = joystick.transform;
				op.CONC = conc.transform;
				charWindow = Obj("charwindow", statusCanvas);
				charWindow.AddComponent<Animator>();
				op.window = charWindow;
				Click(charhar, op.tap);
				clas_neme cn = charWindow.AddComponent<clas_neme>();
				cn.target = joystick.transform;
				cn.CONC = conc.transform;
				cn.class_neme = Label("class_neme", charWindow);
				cn.hp_lab = Label("hp_lab", charWindow); cn.mp_lab = Label("mp_lab", charWindow); cn.exp_lab = Label("exp_lab", charWindow);
				cn.str_lab = Label("str_lab", charWindow); cn.intl_lab = Label("intl_lab", charWindow); cn.agi_lab = Label("agi_lab", charWindow);
				cn.arm_lab = Label("arm_lab", charWindow); cn.adish_X = Label("adish_X", charWindow);
				// The three level-up cards, shown while the hero holds a point.
				upgraddde = Obj("upgraddde", charWindow, 0f, 0f, false);
				cn.upgraddde = upgraddde;
				for (int i = 1; i <= 3; i++)
				{
					GameObject card = Obj("card" + i, upgraddde);
					card.AddComponent<Animator>();
					chang_upgr_char c = card.AddComponent<chang_upgr_char>();
					c.num = i;
					c.target = joystick.transform;
					Click(card, c.click);
				}
				// The ten level slots and the extra (minigame) slot.
				for (int i = 1; i <= 11; i++)
				{
					GameObject slot = Obj("upslot" + i, charWindow);
					slot.AddComponent<Animator>();
					upslot_changer s = slot.AddComponent<upslot_changer>();
					s.num = i;
					s.target = joystick.transform;
					s.CONC = conc.transform;
				}
			}
		}
	}
}
