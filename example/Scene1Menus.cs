// Scene 1: Menus: the start menu's parts, save and load, options, help, links, ads.
// The intro, the start menu, Start, the two-player box and Load are made in Scene1.cs Intro(); this file adds
// the wave choice beside Load, the save button, the options board, the help bar and hints, the link and ad buttons.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		public static GameObject saveBut, optionBut, optionsPanel, halposhayka, halpPanel, voice;

		static void BuildMenus()
		{
			// The wave choice (- / +) shows with Load, as a child of it: 1 up to the saved "wave".
			GameObject load = Loop.Find("load");
			GameObject waveText = Label("wave_text", load);
			waveText.GetComponent<Text>().text = "1";
			WaveArrow("wave_down", load, false, waveText);
			WaveArrow("wave_up", load, true, waveText);

			// The castle's save button, placed by Scale_view (moved off screen when hidden).
			saveBut = Obj("save_but", canvas);
			save_mode_but save = saveBut.AddComponent<save_mode_but>();
			save.CONC = conc.transform;
			save.ME = saveBut;
			Place(saveBut, 1.1f, 1.2f);
			Click(saveBut, save.click);

			// A link and an ad button; the voice sounds follow the voice setting.
			GameObject url = Obj("url_but", canvas);
			clickURL_scr urlS = url.AddComponent<clickURL_scr>();
			urlS.url = "http://example.com/";
			Click(url, urlS.click);
			GameObject rekl = Obj("rekl_but", canvas);
			Click(rekl, rekl.AddComponent<rekl_scr>().click);
			voice = Obj("voice", canvas);
			voice.AddComponent<AudioSource>();
			voice.AddComponent<voivolum>().notonlystart = true;

			Help();
			Options();
		}

		static void WaveArrow(string name, GameObject parent, bool up, GameObject text)
		{
			GameObject g = Obj(name, parent);
			morewave_sc m = g.AddComponent<morewave_sc>();
			m.up = up;
			m.CONC = conc.transform;
			m.gold_text = text;
			m.me = g.AddComponent<Button>();
			Click(g, m.click);
		}

		static Scale_view Place(GameObject g, float pW, float pH)
		{
			Scale_view v = g.AddComponent<Scale_view>();
			v.CONC = conc.transform;
			v.pW = pW; v.pH = pH; v.sW = 40f; v.sH = 22.5f;
			return v;
		}

		// The help bar (shown by charflood on the first frame) with the help and "no hints" buttons, the
		// help board with its language buttons, and the hints that startclick_scr and charflood show and remove.
		static void Help()
		{
			halposhayka = Obj("halposhayka", canvas, 0f, 0f, false);
			flood.halposhayka = halposhayka;
			flood.trash_halp = Obj("trash_halp", canvas, 0f, 0f, false);

			halpPanel = Obj("halp", canvas, 0f, 0f, false);
			Animator board = halpPanel.AddComponent<Animator>();
			Language("halp_rus", true, board);
			Language("halp_eng", false, board);

			GameObject halpBut = Obj("halp_but", halposhayka);
			halp_but hb = halpBut.AddComponent<halp_but>();
			hb.ME = halpBut;
			hb.HALP = halpPanel;
			Click(halpBut, hb.click);

			flood.GM_halp_sq = Hint("GM_halp_sq"); flood.GM_halp_med = Hint("GM_halp_med");
			flood.GM_halp_wiz = Hint("GM_halp_wiz"); flood.GM_halp_arch = Hint("GM_halp_arch");
			flood.GM_halp_buil = Hint("GM_halp_buil"); flood.GM_halp_lvl = Hint("GM_halp_lvl");
			flood.GM_halp_twop = Hint("GM_halp_twop"); flood.GM_halp_int = Hint("GM_halp_int");
			flood.GM_halp_con = Hint("GM_halp_con"); flood.GM_halp_al = Hint("GM_halp_al");
			flood.GM_halp_sav = Hint("GM_halp_sav");

			GameObject off = Obj("offhalp", halposhayka);
			offhalpclick o = off.AddComponent<offhalpclick>();
			o.CONC = conc.transform;
			o.GM_halp_sq = flood.GM_halp_sq; o.GM_halp_med = flood.GM_halp_med; o.GM_halp_wiz = flood.GM_halp_wiz;
			o.GM_halp_arch = flood.GM_halp_arch; o.GM_halp_buil = flood.GM_halp_buil; o.GM_halp_lvl = flood.GM_halp_lvl;
			o.GM_halp_twop = flood.GM_halp_twop; o.GM_halp_int = flood.GM_halp_int; o.GM_halp_con = flood.GM_halp_con;
			o.GM_halp_al = flood.GM_halp_al; o.GM_halp_sav = flood.GM_halp_sav;
			o.ME = off;
			o.ANOVERME = halpBut;
			Click(off, o.click);
		}

		static GameObject Hint(string name)
		{
			return Obj(name, canvas, 0f, 0f, false);
		}

		static void Language(string name, bool rus, Animator board)
		{
			GameObject g = Obj(name, halpPanel);
			halp_leng_scr l = g.AddComponent<halp_leng_scr>();
			l.rus = rus;
			l.anim = board;
			Click(g, l.click);
		}

		// The options button opens the board (and its backdrop) and locks the castle's buttons; the board's
		// close button does the reverse. The board holds the music, voice and army size rows, five buttons each.
		static void Options()
		{
			optionBut = Obj("option_but", canvas);
			optionsPanel = Obj("option_board", canvas, 0f, 0f, false);
			GameObject fon = Obj("option_fon", canvas, 0f, 0f, false);
			GameObject close = Obj("option_close", optionsPanel);
			optionbutt_scr open = optionBut.AddComponent<optionbutt_scr>();
			optionbutt_scr shut = close.AddComponent<optionbutt_scr>();
			open.onotion = true;
			Click(optionBut, open.click);
			Click(close, shut.click);

			// The castle's buttons that the board locks: save, help, no hints, the link and the ad; the rest stand for
			// the HUD's other buttons (placeholders kept by the open button). Not the view switch or the hammer:
			// charflood sets those every frame.
			Button[] locked = new Button[24];
			locked[0] = saveBut.GetComponent<Button>();
			locked[1] = Loop.Find("halp_but").GetComponent<Button>();
			locked[2] = Loop.Find("offhalp").GetComponent<Button>();
			locked[3] = Loop.Find("url_but").GetComponent<Button>();
			locked[4] = Loop.Find("rekl_but").GetComponent<Button>();
			for (int i = 0; i < 24; i++)
				if (locked[i] == null) locked[i] = Obj("b" + (i + 1), optionBut).AddComponent<Button>();
			foreach (optionbutt_scr s in new[] { open, shut })
			{
				for (int i = 0; i < 24; i++) typeof(optionbutt_scr).GetField("b" + (i + 1)).SetValue(s, locked[i]);
				s.b27 = optionBut.GetComponent<Button>();
				s.bME = optionsPanel;
				s.b26 = fon;
				s.b25 = Loop.Find("statusique").transform;
			}

			Row("music", 1);
			Row("voise", 2);
			Row("maxsize", 3);
		}

		static void Row(string type, int n)
		{
			Animator label = Obj(type + "_label", optionsPanel).AddComponent<Animator>();
			Animator value = Obj(type + "_value", optionsPanel).AddComponent<Animator>();
			for (int v = 0; v < 5; v++)
			{
				GameObject g = Obj(type + v, optionsPanel, v, -n);
				g.AddComponent<Animator>();
				rele_scr r = g.AddComponent<rele_scr>();
				r.type = type;
				r.value = v;
				r.CONC = conc.transform;
				r.label = label;
				r.labvalue = value;
				Click(g, r.click);
			}
		}
	}
}
