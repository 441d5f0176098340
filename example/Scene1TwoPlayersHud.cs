// Scene 1: Two players and HUD.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		// The two-player button, its slot board and start button, the second joystick and camera.
		public static GameObject twoPlIcon, twoPlShop, twoPlStart, twoPlClose, joystick2, camera2;
		public static GameObject[] twoPlSlots = new GameObject[10];
		// The status bars, the population label, the icon and flag toggles, the flag bar.
		public static GameObject hudStatus, hudStatus2, hudPopulation, hudCharIconButt, hudFlagIconButt, hudFlagBar, hudFlagAttach;

		static void BuildTwoPlayersHud()
		{
			BuildHud();
			BuildTwoPlayers();
		}

		// What the HUD shows is read from the running game each frame.
		static void BuildHud()
		{
			// The status canvas (the building group's, shown by charflood.start): the selected hero's hp and mp bars, hidden
			// while the joystick aims at no hero.
			hudStatus = flood.statuscanvas;
			GameObject bars = HudBars("hpbar", hudStatus, joystick);
			hidehpbar hide = hudStatus.AddComponent<hidehpbar>();
			hide.target = joystick.transform;
			hide.status = bars;

			hudPopulation = Label("population_text", canvas);
			hudPopulation.AddComponent<text_populdtion_scr>();
			hudPopulation.AddComponent<Scale_Position>();

			hudCharIconButt = Obj("charicon_butt", canvas);
			Click(hudCharIconButt, hudCharIconButt.AddComponent<icon_viser_scr>().Click);
			flood.charicon_visible_butt = hudCharIconButt;
			hudFlagIconButt = Obj("flagicon_butt", canvas);
			Click(hudFlagIconButt, hudFlagIconButt.AddComponent<flagico_scr>().click);
			flood.flagicon_visible_butt = hudFlagIconButt;

			// The castle flag's hp bar is the battle group's (flagHP_scr.hpanimT).
			hudFlagBar = flag.GetComponent<flagHP_scr>().hpanimT.gameObject;
			hudFlagAttach = Obj("flagattachico", canvas);
			hudFlagAttach.AddComponent<flagattachicoscr>().ME = hudFlagAttach;

			// Each hero carries its portrait icon (the heroes' tap icon, shown with its level in the build view),
			// its small hp bar and its shield meter.
			foreach (GameObject hero in new[] { squaierPrefab, archerPrefab, medicPrefab, wizardPrefab })
			{
				char_icon_scr c = HudIn<char_icon_scr>(hero);
				c.anim = c.gameObject.AddComponent<Animator>();
				c.animlvlG = Obj("lvl", c.gameObject);
				c.animlvl = c.animlvlG.AddComponent<Animator>();

				GameObject php = Obj("php", hero, 0f, 0.5f);
				php.AddComponent<Animator>();
				php.AddComponent<php_scr>().user = hero.transform;

				GameObject shield = Obj("shieldpol", hero, 0f, 0.6f);
				shield.AddComponent<Animator>();
				shieldpol_scr s = shield.AddComponent<shieldpol_scr>();
				s.spr = shield.AddComponent<SpriteRenderer>();
				s.plcon = hero.transform;
			}
			// Each enemy carries an icon, shown while the portrait icons are.
			foreach (GameObject enemy in new[] { orcTemplate, goblinSWTemplate, goblinARTemplate, goblinGRTemplate })
			{
				GameObject icon = Obj("enemy_icon", enemy, enemy.transform.position.x, enemy.transform.position.y);
				icon.AddComponent<SpriteRenderer>();
				icon.AddComponent<enemy_icon_scr>();
			}

			// Placed by screen size: the view button and the build button.
			HudPlace(changbut.AddComponent<Scale_view>(), 1.1f, 1.2f);
			molotocnopka.AddComponent<Scale_build>();
		}

		// The hp and mp bars of the hero that a joystick aims at.
		static GameObject HudBars(string name, GameObject parent, GameObject joy)
		{
			GameObject bars = Obj(name, parent);
			HealthBar hb = bars.AddComponent<HealthBar>();
			hb.target = joy.transform;
			hb.healthBar = Obj("health", bars).transform;
			hb.StaminaBar = Obj("stamina", bars).transform;
			return bars;
		}

		// The two-player board.
		static void BuildTwoPlayers()
		{
			changbutscript chang = changbut.GetComponent<changbutscript>();

			// The second player's joystick, camera and status bars: shown by the board in two-player mode.
			joystick2 = Obj("joystick2", canvas, Screen.width - 150f, 150f, false);
			joystick2.AddComponent<Joy>().inviztarget = inviztarget.transform;
			camera2 = Obj("Camera2", null, 0f, 2f, false);
			camera2.AddComponent<Camera>();
			camera2.AddComponent<CameraControl>().inviztarget = inviztarget.transform;
			hudStatus2 = Obj("statuscanvas2", canvas, 0f, 0f, false);
			HudBars("hpbar2", hudStatus2, joystick2);

			// The main camera turns for the split view while two play.
			camera.AddComponent<Animator>();
			camera.AddComponent<PL2_camer_rever_scr>().camer = camera.GetComponent<Camera>();

			TWOplayers_board_scr board = twoPlayersBoard.GetComponent<TWOplayers_board_scr>();
			board.ME = twoPlayersBoard;
			board.vertical_stick = Obj("vertical_stick", twoPlayersBoard);
			board.chanhbut = changbut;
			board.flagbut = hudFlagIconButt;
			board.iconvizer = hudCharIconButt;
			board.resurs = res.gameObject;
			board.joy2 = joystick2;
			// The second hero's view: the second camera.
			board.haero2 = camera2;
			board.statcan2 = hudStatus2;

			// The cross on the board ends two-player mode.
			twoPlClose = Obj("close2play", twoPlayersBoard);
			close2play_scr close = twoPlClose.AddComponent<close2play_scr>();
			close.twoplayersboard = twoPlayersBoard.transform;
			PL2_camer_rever_scr rever = camera.GetComponent<PL2_camer_rever_scr>();
			Click(twoPlClose, () => { close.click(); rever.reidone(); });

			// The two-player "shop": ten slots for the tapped heroes and the start button; hidden until
			// the two-player button is pressed.
			twoPlShop = Obj("twoplayers_modshop", canvas);
			HudPlace(twoPlShop.AddComponent<Scale_view>(), 2f, 2f).hide = true;
			twoPlShop.AddComponent<Scale_shop>();
			flood.two_players_modshop = twoPlShop;
			twoPlStart = Obj("start_twop", twoPlShop);
			twoPlStart.AddComponent<Button>();
			HudPlace(twoPlStart.AddComponent<Scale_view>(), 2f, 1.2f).hide = true;
			start_twop_modgame_scr start = twoPlStart.AddComponent<start_twop_modgame_scr>();
			start.redt = pointer.transform;
			start.chang = changbut.transform;
			start.joy1 = joystick.transform; start.joy2 = joystick2.transform;
			start.cam1 = camera.transform; start.cam2 = camera2.transform;
			for (int i = 0; i < 10; i++)
			{
				GameObject slot = Obj("twop_slot" + (i + 1), twoPlShop);
				twoplyaer_slot_scr s = slot.AddComponent<twoplyaer_slot_scr>();
				s.two_payerboard = twoPlShop.transform;
				s.start2 = twoPlStart.transform;
				s.iconG = Obj("icon", slot);
				s.iconanim = s.iconG.AddComponent<Animator>();
				s.lvlG = Obj("lvl", slot);
				s.lvlanim = s.lvlG.AddComponent<Animator>();
				Click(slot, s.click);
				twoPlSlots[i] = slot;
			}
			Transform[] slots = new Transform[10];
			for (int i = 0; i < 10; i++) slots[i] = twoPlSlots[i].transform;
			start.twop_slot1 = slots[0]; start.twop_slot2 = slots[1]; start.twop_slot3 = slots[2]; start.twop_slot4 = slots[3]; start.twop_slot5 = slots[4];
			start.twop_slot6 = slots[5]; start.twop_slot7 = slots[6]; start.twop_slot8 = slots[7]; start.twop_slot9 = slots[8]; start.twop_slot10 = slots[9];
			pointerS.twop_slot1 = slots[0]; pointerS.twop_slot2 = slots[1]; pointerS.twop_slot3 = slots[2]; pointerS.twop_slot4 = slots[3]; pointerS.twop_slot5 = slots[4];
			pointerS.twop_slot6 = slots[5]; pointerS.twop_slot7 = slots[6]; pointerS.twop_slot8 = slots[7]; pointerS.twop_slot9 = slots[8]; pointerS.twop_slot10 = slots[9];
			pointerS.twop_start = twoPlStart.transform;

			// The two-player button (shown by charflood in the build view when two play): taps on heroes
			// then fill the slots.
			twoPlIcon = Obj("twopl_icon", canvas);
			two_players_button_scr two = twoPlIcon.AddComponent<two_players_button_scr>();
			two.toggle = hudCharIconButt;
			two.resurs = res.gameObject;
			two.start = startBut;
			two.readtarg = pointer.transform;
			two.starttp = twoPlStart.transform;
			two.chang = changbut.transform;
			flood.twopl_icon = twoPlIcon;
			Click(twoPlIcon, two.click);

			// Start: the first filled slot's hero goes back under the first player's control, the next to
			// the second joystick and camera; the slot board closes and the camera turns for two.
			Click(twoPlStart, () => { start.click(); two.click(); chang.click(); rever.reidone(); });

			// A medic as the second player's hero answers to the second joystick.
			medicPrefab.GetComponent<AImedic1>().jo2 = joystick2.transform;

			// What the view button hands over when a hero dies in two-player mode.
			chang.joy2 = joystick2.transform;
			chang.cam2 = camera2.transform;
			chang.cross_2plbut = twoPlClose.transform;
		}

		// Where a screen-placed element stands (a fraction of the screen) and its scale, one player or two.
		static Scale_view HudPlace(Scale_view v, float pW, float pH)
		{
			v.pW = pW; v.pH = pH; v.sW = 640f; v.sH = 360f;
			v.TpW = pW; v.TpH = pH; v.TsW = 360f; v.TsH = 320f;
			return v;
		}

		// The first script of type T on g or below it.
		static T HudIn<T>(GameObject g) where T : Component
		{
			T c = g.GetComponent<T>();
			if (c != null) return c;
			for (int i = 0; i < g.transform.childCount; i++)
			{
				c = HudIn<T>(g.transform.GetChild(i).gameObject);
				if (c != null) return c;
			}
			return null;
		}
	}
}
