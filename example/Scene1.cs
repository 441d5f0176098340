// Scene 1, the game: the intro, the start menu and the castle console CONC. Each job's objects are added by
// the Scene1*.cs files beside this one; Fill gives the plain UI parts that no job wires a placeholder.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		// The objects that several jobs share.
		public static GameObject canvas, conc, camera;
		public static charflood flood;
		public static resurs res;
		public static wave_manager waves;

		static void Scene1()
		{
			canvas = Obj("Canvas");
			canvas.AddComponent<Canvas>();
			camera = Camera(0f, 2f, 5f).gameObject;

			// The castle console: the round's state, the resources and the waves.
			conc = Obj("CONC");
			flood = conc.AddComponent<charflood>();
			waves = conc.AddComponent<wave_manager>();
			GameObject resources = Obj("resurs", canvas);
			res = resources.AddComponent<resurs>();
			flood.resurse = resources.transform;
			res.gold_text = Label("gold", canvas);
			res.stone_text = Label("stone", canvas);
			res.wood_text = Label("wood", canvas);
			flood.gold_text = Label("gold_price", canvas);
			flood.stone_text = Label("stone_price", canvas);
			flood.wood_text = Label("wood_price", canvas);
			conc.AddComponent<StartAppBackPlugin>();
			conc.AddComponent<GUI_Interface>();

			Intro();
			BuildJobs();
			Fill();
		}

		// The intro and the start menu (J1, J2, J3).
		static void Intro()
		{
			GameObject logo = Obj("logo", canvas);
			logo_scr intro = logo.AddComponent<logo_scr>();
			intro.ME = logo;
			intro.Rex = Obj("intro_rex", canvas);
			intro.gerb = Obj("gerb", canvas).AddComponent<Animator>();

			GameObject menu = Obj("menu", canvas);
			menu.AddComponent<Animator>();
			menu.AddComponent<menu_1>();
			menu_scr menuS = menu.AddComponent<menu_scr>();
			menuS.ME = menu;
			menuS.fonaanim = Obj("fon", canvas).AddComponent<Animator>();
			Click(menu, menuS.click);

			GameObject options = Obj("options", canvas, 0f, 0f, false);
			options.AddComponent<Animator>();
			intro.opti = options;
			intro.optiflood = Obj("optiflood", canvas, 0f, 0f, false);

			GameObject start = Obj("start", options);
			start.AddComponent<Animator>();
			startclick_scr startS = start.AddComponent<startclick_scr>();
			startS.ME = options;
			startS.optianim = options.GetComponent<Animator>();
			startS.cam = camera.transform;
			intro.starta = start;
			Click(start, startS.click);

			GameObject twoPlayers = Obj("twoplayers_check", options);
			twoPlayers.AddComponent<Animator>();
			Click(twoPlayers, twoPlayers.AddComponent<twoplayer_click_scr>().click);

			GameObject load = Obj("load", options, 0f, 0f, false);
			loadclick loadS = load.AddComponent<loadclick>();
			loadS.me = load;
			loadS.loadi = Obj("loading", canvas, 0f, 0f, false);
			intro.load = load;
			startS.load = load;
			startS.loa = loadS.loadi;
			Click(load, loadS.click);

			GameObject starter = Obj("concstarter", canvas);
			concstarter_scr starterS = starter.AddComponent<concstarter_scr>();
			starterS.ME = starter;
			starterS.status = Obj("status", canvas).AddComponent<Canvas>();
			starterS.status.enabled = false;
			starterS.statusique = Obj("statusique", canvas).transform;
			starterS.statusique.gameObject.AddComponent<Scale_view>();

			Obj("replace", canvas).AddComponent<replacescr>();
		}

		static GameObject Label(string name, GameObject parent)
		{
			GameObject g = Obj(name, parent);
			g.AddComponent<Text>();
			return g;
		}

		// Each job's objects; the files beside this one fill these in.
		static void BuildJobs()
		{
		}
	}
}
