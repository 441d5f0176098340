// Scene 1, the game: the intro, the start menu and the castle console CONC. Each job's objects are added by
// the Scene1*.cs files beside this one; Fill gives the plain UI parts that no job wires a placeholder.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		// The objects that several jobs share: made bare here, wired by the job that owns them.
		public static GameObject canvas, conc, camera;
		/// <summary>
		/// The castle console's charflood, the hub most shared objects are wired into; Scene1 and
		/// Shared set its fields before any job reads them.
		/// </summary>
		public static charflood flood;
		public static resurs res;
		/// <summary>
		/// Set by Waves to the wave_manager of wave1, the first of the forty wave objects.
		/// </summary>
		public static wave_manager waves;
		public static GameObject joystick, changbut, molotocnopka, startBut, twoPlayersBoard;
		public static GameObject squaierPrefab, archerPrefab, medicPrefab, wizardPrefab;
		/// <summary>
		/// Made and given their scripts in Shared; BuildBattle later parents, positions and tags
		/// the same objects, so Shared has to run before BuildJobs.
		/// </summary>
		public static GameObject[] gates = new GameObject[3], stairSlots = new GameObject[10];
		public static GameObject squbuy, archbuy, medbuy, wizbuy;

		/// <summary>
		/// The order matters: canvas and camera come first, because later objects are parented to
		/// the canvas or read the camera. CONC and flood follow, because Shared writes into flood.
		/// Intro needs the joystick and hero prefabs from Shared. The jobs need the gates, slots
		/// and start button.
		/// </summary>
		static void Scene1()
		{
			canvas = Obj("Canvas");
			canvas.AddComponent<Canvas>();
			camera = Camera(0f, 2f, 5f).gameObject;

			// The castle console: the round's state and the resources.
			conc = Obj("CONC");
			flood = conc.AddComponent<charflood>();
			GameObject resources = Obj("resurs", canvas);
			res = resources.AddComponent<resurs>();
			flood.resurse = resources.transform;
			// The opening stock, which charflood's arrival counters (-350, -100, -100) absorb as not earned.
			res.gold = 350f; res.stone = 100f; res.wood = 100f;
			// The resurs texts show the stock; the three price labels belong to charflood instead.
			res.gold_text = Label("gold", canvas);
			res.stone_text = Label("stone", canvas);
			res.wood_text = Label("wood", canvas);
			flood.gold_text = Label("gold_price", canvas);
			flood.stone_text = Label("stone_price", canvas);
			flood.wood_text = Label("wood_price", canvas);
			conc.AddComponent<StartAppBackPlugin>();
			conc.AddComponent<GUI_Interface>();

			Shared();
			Intro();
			BuildJobs();
			Fill();
		}

		static void Shared()
		{
			joystick = Obj("joystick", canvas);
			joystick.AddComponent<Joy>();
			camera.AddComponent<CameraControl>();
			changbut = Obj("changbut", canvas);
			// The transform and the Button that charflood stores belong to the same changbut
			// object; molotocnopka is wired the same way below.
			flood.changbut = changbut.AddComponent<changbutscript>().transform;
			flood.changBUT = changbut.AddComponent<Button>();
			molotocnopka = Obj("molotocnopka", canvas);
			flood.molotocnopka = molotocnopka.AddComponent<openbuildmenuscript>().transform;
			flood.molotocnopkaB = molotocnopka.AddComponent<Button>();
			startBut = Obj("start_but", canvas);
			startBut.AddComponent<Animator>();
			flood.start_but = startBut;
			flood.start_butT = startBut.AddComponent<start_button_click_sc>().transform;
			// Starts inactive, so a click on anything under it reports hidden until something
			// activates the board.
			twoPlayersBoard = Obj("TWOplayersboard", canvas, 0f, 0f, false);
			twoPlayersBoard.AddComponent<TWOplayers_board_scr>();
			flood.TWOplayersboard = twoPlayersBoard;
			// Named gate1..gate3 and stairslot1..stairslot10, the names the command's Find
			// resolves; Gates later reads the gate_script added here.
			for (int i = 0; i < 3; i++) gates[i] = Obj("gate" + (i + 1));
			for (int i = 0; i < 3; i++) gates[i].AddComponent<gate_script>();
			flood.gate1 = gates[0].transform; flood.gate2 = gates[1].transform; flood.gate3 = gates[2].transform;
			for (int i = 0; i < 10; i++) stairSlots[i] = Obj("stairslot" + (i + 1));
			for (int i = 0; i < 10; i++) stairSlots[i].AddComponent<stair_slot_sc>();
			flood.stairslot1 = stairSlots[0].transform; flood.stairslot2 = stairSlots[1].transform;
			flood.stairslot3 = stairSlots[2].transform; flood.stairslot4 = stairSlots[3].transform;
			flood.stairslot5 = stairSlots[4].transform; flood.stairslot6 = stairSlots[5].transform;
			flood.stairslot7 = stairSlots[6].transform; flood.stairslot8 = stairSlots[7].transform;
			flood.stairslot9 = stairSlots[8].transform; flood.stairslot10 = stairSlots[9].transform;
			// All four buy buttons share one script type; only the object each is on tells them
			// apart.
			squbuy = Obj("squbuy", canvas); archbuy = Obj("archbuy", canvas); medbuy = Obj("medbuy", canvas); wizbuy = Obj("wizbuy", canvas);
			flood.squbuy = squbuy; flood.archbuy = archbuy; flood.medbuy = medbuy; flood.wizbuy = wizbuy;
			flood.squbuyT = squbuy.AddComponent<buy_sold_script>().transform;
			flood.archbuyT = archbuy.AddComponent<buy_sold_script>().transform;
			flood.medbuyT = medbuy.AddComponent<buy_sold_script>().transform;
			flood.wizbuyT = wizbuy.AddComponent<buy_sold_script>().transform;
			// Hero prefabs: kept inactive in the scene, copied and activated when a hero is spawned.
			squaierPrefab = Hero("squaier"); archerPrefab = Hero("archer"); medicPrefab = Hero("medic"); wizardPrefab = Hero("wizard");
		}

		/// <summary>
		/// Inactive and without a parent, so Find returns a spawned active copy before this
		/// template.
		/// </summary>
		static GameObject Hero(string name)
		{
			GameObject g = Obj(name, null, 0f, 0f, false);
			g.tag = "Player";
			g.AddComponent<PlayerControl>();
			return g;
		}

		// The intro and the start menu.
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
			// Registers menu_scr.click as the handler the click command runs for "menu".
			Click(menu, menuS.click);

			// The options panel starts inactive. Its children start, twoplayers_check and load
			// therefore count as hidden to the click command until the intro shows the panel
			// through opti.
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
			startS.joy = joystick.transform;
			startS.squaier = squaierPrefab; startS.archer = archerPrefab; startS.medic = medicPrefab; startS.wizard = wizardPrefab;
			intro.starta = start;
			Click(start, startS.click);

			GameObject twoPlayers = Obj("twoplayers_check", options);
			twoPlayers.AddComponent<Animator>();
			Click(twoPlayers, twoPlayers.AddComponent<twoplayer_click_scr>().click);

			// Inactive on its own as well, so showing options is not enough to make it clickable.
			GameObject load = Obj("load", options, 0f, 0f, false);
			loadclick loadS = load.AddComponent<loadclick>();
			loadS.me = load;
			loadS.loadi = Obj("loading", canvas, 0f, 0f, false);
			intro.load = load;
			// The same load object and loading screen are handed to both the intro and the start
			// script.
			startS.load = load;
			startS.loa = loadS.loadi;
			Click(load, loadS.click);

			GameObject starter = Obj("concstarter", canvas);
			concstarter_scr starterS = starter.AddComponent<concstarter_scr>();
			starterS.ME = starter;
			starterS.status = Obj("status_canvas", canvas).AddComponent<Canvas>();
			// Commands.Shown treats everything under a disabled Canvas as untouchable, so this
			// keeps the status panel closed to clicks until it is enabled.
			starterS.status.enabled = false;
			starterS.statusique = Obj("statusique", canvas).transform;
			// A Scale_view makes Commands.Shown count statusique as hidden whenever its position
			// lies off the screen.
			HudPlace(starterS.statusique.gameObject.AddComponent<Scale_view>(), 6f, 6f);

			Obj("replace", canvas).AddComponent<replacescr>();
		}

		/// <summary>
		/// Returns the object, not the Text, so callers hold the GameObject.
		/// </summary>
		static GameObject Label(string name, GameObject parent)
		{
			GameObject g = Obj(name, parent);
			g.AddComponent<Text>();
			return g;
		}

		// Each job's objects; the files beside this one fill these in.
		static void BuildJobs()
		{
			BuildHeroes();
			BuildBattle();
			BuildMenus();
			BuildBuilding();
			BuildMinigames();
			BuildTwoPlayersHud();
			LoseScreen();
		}
	}
}
