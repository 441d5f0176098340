// Scene 1: Minigames: quarry, sawmill and the training boards.
// The quarry and sawmill pay stone and wood on each production pulse (clip gimires) while Nakapl holds; at a wave's
// end (vsempoint) they pause and show their game button (tag game_butt, tapped through readtar), which opens a board.
// The three trainers show a zone at a wave's end; a hero's probe (a hitbox or shot tagged opengameer) opens their board.
// Each board: readygo (clips GO and closethisbuullshit), a meter (AWSOMETR_SCR), a reward screen, its close button
// (closegamescript: clip close hides the board), and its game's own parts, each tap wired to the script's click.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		public static GameObject quarry, quarryGame, quarryBoard, bucket;
		public static GameObject sawmill, sawmillGame, sawmillBoard, axeMarker, axeButton, lamber;
		public static GameObject squireTrainer, squireZone, squireBoard;
		public static GameObject archerTrainer, archerZone, archerBoard, archerButton;
		public static GameObject wizardTrainer, wizardZone, wizardBoard;
		public static GameObject[] squireTargets = new GameObject[4], runes = new GameObject[5];
		public static Canvas controlUI, changeViewUI;

		static void BuildMinigames()
		{
			// The canvases a board hides while open and closegamescript shows again: the heroes' controls and
			// the view switch.
			controlUI = herocon.GetComponent<Canvas>();
			changeViewUI = changbut.GetComponent<Canvas>();

			// Quarry (type 1, stone) and its bucket board.
			quarryBoard = Board("quarry_board");
			bucket = Obj("bucket", quarryBoard);
			vederko_script ved = bucket.AddComponent<vederko_script>();
			// Its place on the screen, set again when a round is closed (pastime).
			Scale_view place = bucket.AddComponent<Scale_view>();
			place.passive = true;
			place.pW = 2f; place.pH = 2f; place.sW = Screen.width; place.sH = Screen.height;
			place.TpW = 2f; place.TpH = 2f; place.TsW = Screen.height; place.TsH = Screen.width / 2;
			ved.quarryboard = quarryBoard;
			ved.nagrade = Reward("quarry_reward", quarryBoard);
			ved.Tnagrade = Closer("quarry_close", quarryBoard);
			ved.redygo = ReadyGo("quarry_readygo", quarryBoard);
			ved.awsometrG = Meter("quarry_meter", quarryBoard);
			ved.awsometr = ved.awsometrG.transform;
			Click(bucket, ved.click);
			quarry = Producer("quarry", -6f, 2f, 1, out quarryGame, quarryBoard, bucket);

			// Sawmill (type 2, wood) and its axe board.
			sawmillBoard = Board("sawmill_board");
			axeMarker = Obj("axe_marker", sawmillBoard, 100f, 200f);
			axe_minig axe = axeMarker.AddComponent<axe_minig>();
			axe.quarryboard = sawmillBoard;
			axe.nagrade = Reward("sawmill_reward", sawmillBoard);
			axe.Tnagrade = Closer("sawmill_close", sawmillBoard);
			axe.redygo = ReadyGo("sawmill_readygo", sawmillBoard);
			axe.awsometrG = Meter("sawmill_meter", sawmillBoard);
			axe.awsometr = axe.awsometrG.transform;
			axe.axe = Obj("axe", sawmillBoard);
			axe.axe.AddComponent<Animator>();
			axeButton = Obj("axe_button", sawmillBoard);
			axe.bootan = axeButton.AddComponent<Button>();
			axe.bootan.interactable = false;
			Click(axeButton, axe.click);
			// The lumberjack: his chop bools (lambstoper_scr clears them), and the axe's swing speed after a chop.
			lamber = Obj("lamber", sawmillBoard);
			axe.lamberanim = lamber.AddComponent<Animator>();
			lamber.AddComponent<lambstoper_scr>();
			animspeed_scr swing = lamber.AddComponent<animspeed_scr>();
			swing.axe = axe.axe;
			swing.axeT = axeMarker.transform;
			sawmill = Producer("sawmill", 6f, 2f, 2, out sawmillGame, sawmillBoard, axeMarker);

			// Squire training: four targets that attack; a tap parries.
			squireBoard = Board("squire_board");
			german_scr ger = squireBoard.AddComponent<german_scr>();
			string[] parts = { "target_head", "target_body", "target_left", "target_right" };
			for (int i = 0; i < 4; i++)
			{
				squireTargets[i] = Obj(parts[i], squireBoard);
				gerpoint point = squireTargets[i].AddComponent<gerpoint>();
				point.anim = squireTargets[i].AddComponent<Animator>();
				Click(squireTargets[i], point.click);
			}
			ger.hedtarG = squireTargets[0]; ger.bodytarG = squireTargets[1]; ger.lefttarG = squireTargets[2]; ger.righttarG = squireTargets[3];
			ger.hedtar = squireTargets[0].transform; ger.bodytar = squireTargets[1].transform;
			ger.lefttar = squireTargets[2].transform; ger.righttar = squireTargets[3].transform;
			ger.nagrade = Reward("squire_reward", squireBoard);
			ger.Tnagrade = Closer("squire_close", squireBoard);
			ger.nagradepic = RewardPic("squire_reward_pic", squireBoard);
			ger.redygo = ReadyGo("squire_readygo", squireBoard);
			ger.awsometrG = Meter("squire_meter", squireBoard);
			ger.awsometr = ger.awsometrG.transform;
			squireTrainer = Trainer("squire_trainer", -3f, -3f, out squireZone);
			// The squire dummy's zone opens the board for a probe of any class.
			sawmil_minigame sawZone = squireZone.AddComponent<sawmil_minigame>();
			sawZone.clickabel = false;
			sawZone.ME = squireZone;
			sawZone.vederko = squireBoard.transform;
			sawZone.quarryboard = squireBoard;
			sawZone.neminant = squireTrainer.transform;
			sawZone.thisquarry = squireTrainer.transform;
			sawZone.controlUI = controlUI; sawZone.changeViewUI = changeViewUI;
			ger.neminant = squireTrainer.transform;

			// Archer training: two crossing arrows, each tap stops one; every second tap marks where they cross.
			archerBoard = Board("archer_board");
			arrower_sript arr = archerBoard.AddComponent<arrower_sript>();
			arr.hor = Obj("arrow_hor", archerBoard, 390f, 300f);
			arr.hor.AddComponent<Animator>();
			arr.hor.AddComponent<misha_scr>();
			arr.ver = Obj("arrow_ver", archerBoard, 300f, 250f);
			arr.ver.AddComponent<Animator>();
			arr.ver.AddComponent<misha_scr>();
			arr.horT = arr.hor.transform; arr.verT = arr.ver.transform;
			GameObject[] marks = new GameObject[5];
			for (int i = 0; i < 5; i++) marks[i] = Obj("archer_mark" + (i + 1), archerBoard, 0f, 0f, false);
			arr.Gpo1 = marks[0]; arr.Gpo2 = marks[1]; arr.Gpo3 = marks[2]; arr.Gpo4 = marks[3]; arr.Gpo5 = marks[4];
			arr.po1 = marks[0].transform; arr.po2 = marks[1].transform; arr.po3 = marks[2].transform;
			arr.po4 = marks[3].transform; arr.po5 = marks[4].transform;
			archerButton = Obj("archer_button", archerBoard);
			arr.bootan = archerButton.AddComponent<Button>();
			Click(archerButton, arr.click);
			arr.nagrade = Reward("archer_reward", archerBoard);
			arr.Tnagrade = Closer("archer_close", archerBoard);
			arr.nagradepic = RewardPic("archer_reward_pic", archerBoard);
			arr.redygo = ReadyGo("archer_readygo", archerBoard);
			arr.awsometrG = Meter("archer_meter", archerBoard);
			arr.awsometr = arr.awsometrG.transform;
			archerTrainer = Trainer("archer_trainer", 0f, -3f, out archerZone);
			TrainerZone(archerZone, 3, archerBoard, archerTrainer);
			arr.neminant = archerTrainer.transform;

			// Wizard training: a symbol is shown; tap the one of five runes that shows it before time runs out.
			wizardBoard = Board("wizard_board");
			ehidny_shar_scr wiz = wizardBoard.AddComponent<ehidny_shar_scr>();
			wiz.audi = wizardBoard.AddComponent<AudioSource>();
			wiz.GG = Obj("wizard_symbol", wizardBoard, 0f, 0f, false);
			wiz.GG.AddComponent<Animator>();
			wiz.TT = wiz.GG.transform;
			// The success markers: the first is always shown, the others one per success.
			wiz.G1 = Obj("wizard_mark1", wizardBoard);
			wiz.G2 = Obj("wizard_mark2", wizardBoard, 0f, 0f, false);
			wiz.G3 = Obj("wizard_mark3", wizardBoard, 0f, 0f, false);
			wiz.G4 = Obj("wizard_mark4", wizardBoard, 0f, 0f, false);
			wiz.G5 = Obj("wizard_mark5", wizardBoard, 0f, 0f, false);
			for (int i = 0; i < 5; i++)
			{
				runes[i] = Obj("rune" + (i + 1), wizardBoard);
				runes[i].AddComponent<Animator>();
				Click(runes[i], runes[i].AddComponent<mag_symbol_scr>().click);
			}
			wiz.T1 = runes[0].transform; wiz.T2 = runes[1].transform; wiz.T3 = runes[2].transform;
			wiz.T4 = runes[3].transform; wiz.T5 = runes[4].transform;
			wiz.nagrade = Reward("wizard_reward", wizardBoard);
			wiz.Tnagrade = Closer("wizard_close", wizardBoard);
			wiz.nagradepic = RewardPic("wizard_reward_pic", wizardBoard);
			wiz.redygo = ReadyGo("wizard_readygo", wizardBoard);
			wiz.awsometrG = Meter("wizard_meter", wizardBoard);
			wiz.awsometr = wiz.awsometrG.transform;
			wizardTrainer = Trainer("wizard_trainer", 3f, -3f, out wizardZone);
			TrainerZone(wizardZone, 4, wizardBoard, wizardTrainer);
			wiz.neminant = wizardTrainer.transform;
		}

		// A board: hidden until opened, its animator takes open/close.
		static GameObject Board(string name)
		{
			GameObject g = Obj(name, canvas, 0f, 0f, false);
			g.AddComponent<Animator>();
			return g;
		}

		// The reward screen (its label), shown when a game is over.
		static GameObject Reward(string name, GameObject board)
		{
			GameObject g = Label(name, board);
			g.SetActive(false);
			return g;
		}

		// The reward's close button: closegamescript hides the board once the game is over (closed) and the
		// button's clip has run (close).
		static Transform Closer(string name, GameObject board)
		{
			GameObject g = Obj(name, board);
			closegamescript close = g.AddComponent<closegamescript>();
			close.quarryboard = board;
			close.controlUI = controlUI;
			close.changeViewUI = changeViewUI;
			return g.transform;
		}

		static GameObject RewardPic(string name, GameObject board)
		{
			GameObject g = Obj(name, board, 0f, 0f, false);
			g.AddComponent<Animator>();
			return g;
		}

		static Transform ReadyGo(string name, GameObject board)
		{
			GameObject g = Obj(name, board);
			g.AddComponent<Animator>();
			g.AddComponent<readygo_sc>();
			return g.transform;
		}

		// The meter, shown when the game starts.
		static GameObject Meter(string name, GameObject board)
		{
			GameObject g = Obj(name, board, 0f, 0f, false);
			g.AddComponent<Animator>();
			g.AddComponent<AWSOMETR_SCR>();
			return g;
		}

		// A quarry or sawmill: production (quarry_resup) and its game button, shown while production pauses.
		static GameObject Producer(string name, float x, float y, int type, out GameObject button, GameObject board, GameObject game)
		{
			GameObject g = Obj(name, null, x, y);
			g.AddComponent<Animator>();
			quarry_resup prod = g.AddComponent<quarry_resup>();
			prod.type = type;
			prod.resur = res.transform;
			button = Obj(name + "_game", g, x, y + 1f, false);
			button.tag = "game_butt";
			// A tapped game button is what the camera and the joystick follow, as a build mark is (its PlayerControl).
			button.AddComponent<PlayerControl>();
			Box(button, 1f, 1f, true);
			prod.mygame = button;
			quaryy_minigame open = button.AddComponent<quaryy_minigame>();
			open.type = type;
			open.ME = button;
			open.vederko = game.transform;
			open.quarryboard = board;
			open.thisquarry = g.transform;
			open.controlUI = controlUI; open.changeViewUI = changeViewUI;
			return g;
		}

		// A trainer: its zone is shown from a wave's end until the next attack, and until a training there is closed.
		static GameObject Trainer(string name, float x, float y, out GameObject zone)
		{
			GameObject g = Obj(name, null, x, y);
			zone = Obj(name + "_zone", g, x, y, false);
			Box(zone, 1f, 1f, true);
			g.AddComponent<sqtrener_sc>().mygame = zone;
			return g;
		}

		static void TrainerZone(GameObject zone, int type, GameObject board, GameObject trainer)
		{
			quaryy_minigame open = zone.AddComponent<quaryy_minigame>();
			open.type = type;
			open.clickabel = false;
			open.ME = zone;
			open.vederko = board.transform;
			open.quarryboard = board;
			open.thisquarry = trainer.transform;
			open.neminant = trainer.transform;
			open.controlUI = controlUI; open.changeViewUI = changeViewUI;
		}
	}
}
