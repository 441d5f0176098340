/*
 * Runs the per-frame state of a wave-based castle game from one MonoBehaviour. It samples resource
 * totals to count what was gathered, switches HUD objects and buttons according to the attack, win
 * and lose flags, and records where buildings of four kinds are placed or destroyed. Other code
 * talks to it by setting public fields such as build_name, build_destr, WIN, charpenaltygold or
 * chekslot_pleace. Update acts on each request once and then clears it, and it re-reads sibling
 * components with GetComponent on every frame. Appodeal ads are initialised in Start and shown
 * again whenever a frame countdown runs out.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;

public class charflood : MonoBehaviour {
	/// <summary>
	/// One-shot request: the next Update shows statuscanvas, herocon, canvasvevi, naycha and
	/// shopbut, then clears it.
	/// </summary>
	public bool start;
	/// <summary>
	/// True while a wave runs, which turns music on and locks the build and upgrade buttons; WIN
	/// and LOSE both reset it to false.
	/// </summary>
	public bool ATTACK;
	public bool Nakapl; // Накопили бонусы для умений
	public bool LOSE;
	public int Enemypopulation;
	/// <summary>
	/// Incremented on each WIN; after the increment, values up to 39 set the "WIN" animator bool
	/// and higher values set "FWIN".
	/// </summary>
	public int wave_num = 1;
	public bool TWOplayers;
	/// <summary>
	/// Rewritten every frame while LOSE is false, to whether cbscr.mod and cbscr.remod are 1 and
	/// panel.mod is 0.
	/// </summary>
	public bool charcheng_true;

	public GameObject herocon;
	public GameObject canvasvevi;
	public GameObject statuscanvas;
	public GameObject shopbut;

	public bool vsempoint; // Чтоб точка была несилько секунд видна, смена мода
	/// <summary>
	/// When true, changBUT and molotocnopkaB are made non-interactable every frame.
	/// </summary>
	public bool controlmod;

	// Статы

	public float allheal = 0;
	public float allsquaer_att_speed = 0;
	public float allwizard_att_speed = 0;
	public float allarcher_att_speed = 0;
	public float allmedic_att_speed = 0;
	public float allwizard_range = 0;
	public float allarcher_range = 0;
	public float allsquaer_speed = 0;
	public float allwizard_speed = 0;
	public float allarcher_speed = 0;
	public float allmedic_speed = 0;
	public float allsquaer_armor = 0;
	public float allwizard_armor = 0;
	public float allarcher_armor = 0;
	public float allmedic_armor = 0;
	public float allsquaer_att = 0;
	public float allwizard_att = 0;
	public float allarcher_att = 0;
	public float allmedic_att = 0;
	public float allwizard_mpreg = 0;

	public int maxUNIT = 100;
	public int maxFREND_UNIT = 50;
	public int maxENEMY_UNIT = 50;

	public int musicMAX = 50;
	public int voiseMAX = 50;

	// Магазин

	public Transform pricelist;

	public GameObject gold_text;
	public GameObject stone_text;
	public GameObject wood_text;

	/// <summary>
	/// Cached in Start from gold_text, stone_text and wood_text; they hold the price preview for
	/// the selected building, or empty text.
	/// </summary>
	Text goldT;
	Text stoneT;
	Text woodT;

	// Обводка на иконку постройки
	public Transform molotocnopka;
	public Button molotocnopkaB;
	public Button upgradeB;

	public int quarryUPER;
	public int sawmillUPER;

	// Кнопки покупки юнитов

	public GameObject squbuy;
	/// <summary>
	/// Unit purchase buttons: each is shown when a building of its kind is added and hidden when
	/// the last one is destroyed.
	/// </summary>
	public GameObject archbuy;
	public GameObject medbuy;
	public GameObject wizbuy;

	/// <summary>
	/// Each carries a buy_sold_script whose gold_price is recomputed whenever charpenaltygold is
	/// nonzero.
	/// </summary>
	public Transform squbuyT;
	public Transform archbuyT;
	public Transform medbuyT;
	public Transform wizbuyT;

	/// <summary>
	/// Set by other code to "sqaery", "infirmary", "archery" or "wizardy", along with
	/// write_buildX/Y; Update stores the coordinates, counts the building and resets this to null.
	/// </summary>
	public string build_name;

	/// <summary>
	/// Six fixed slots per building kind. A slot is free while its X is 0f, and destruction finds a
	/// slot by X alone, never by Y.
	/// </summary>
	public float sqbuild1X;
	public float sqbuild2X;
	public float sqbuild3X;
	public float sqbuild4X;
	public float sqbuild5X;
	public float sqbuild6X;
	public float arbuild1X;
	public float arbuild2X;
	public float arbuild3X;
	public float arbuild4X;
	public float arbuild5X;
	public float arbuild6X;
	public float wizbuild1X;
	public float wizbuild2X;
	public float wizbuild3X;
	public float wizbuild4X;
	public float wizbuild5X;
	public float wizbuild6X;
	public float medbuild1X;
	public float medbuild2X;
	public float medbuild3X;
	public float medbuild4X;
	public float medbuild5X;
	public float medbuild6X;

	public float sqbuild1Y;
	public float sqbuild2Y;
	public float sqbuild3Y;
	public float sqbuild4Y;
	public float sqbuild5Y;
	public float sqbuild6Y;
	public float arbuild1Y;
	public float arbuild2Y;
	public float arbuild3Y;
	public float arbuild4Y;
	public float arbuild5Y;
	public float arbuild6Y;
	public float wizbuild1Y;
	public float wizbuild2Y;
	public float wizbuild3Y;
	public float wizbuild4Y;
	public float wizbuild5Y;
	public float wizbuild6Y;
	public float medbuild1Y;
	public float medbuild2Y;
	public float medbuild3Y;
	public float medbuild4Y;
	public float medbuild5Y;
	public float medbuild6Y;

	/// <summary>
	/// Per-kind building counts. Each adds 500 gold per building to the price preview, and
	/// fail_start_char case 0 watches them.
	/// </summary>
	public int medbuild_nums;
	public int arbuild_nums;
	public int wizbuild_nums;
	public int sqbuild_nums;

	/// <summary>
	/// write_build* holds the position of a newly placed building and rewrite_build* the position
	/// of a destroyed one; both are zeroed once consumed.
	/// </summary>
	public float write_buildX;
	public float write_buildY;
	public float rewrite_buildX;
	public float rewrite_buildY;
	public string build_destr;

	/// <summary>
	/// Any nonzero value triggers one repricing of the four unit buttons and is then reset to 0;
	/// the value itself is not used here.
	/// </summary>
	public int charpenaltygold; // Штраф
	/// <summary>
	/// Drives unit prices: 100 + population * 10, or 200 + population * 10 for the wizard. With
	/// population 5 that gives 150, and 250 for the wizard.
	/// </summary>
	public int population;
	public int howm_archer;
	public int howm_squaier;
	public int howm_wizard;
	public int howm_medic;

	public GameObject start_but;
	public Transform start_butT;
	public Transform changbut;

	// ВЫХОДЫ ИЗ ЗАМКА

	public bool havagate;
	/// <summary>
	/// Read only when chekslot_pleace is set. so_close becomes true only when none of these
	/// thirteen reports zanyato.
	/// </summary>
	public Transform gate1;
	public Transform gate2;
	public Transform gate3;
	public Transform stairslot1;
	public Transform stairslot2;
	public Transform stairslot3;
	public Transform stairslot4;
	public Transform stairslot5;
	public Transform stairslot6;
	public Transform stairslot7;
	public Transform stairslot8;
	public Transform stairslot9;
	public Transform stairslot10;
	public bool chekslot_pleace;

	public bool shopeopen;

	// POPUP
	public GameObject nagrG;

	// ОТСЧЕТ РЕСУРСОВ

	public Transform resurse;

	// Актив едениций

	public bool skilactive; // Умения
	/// <summary>
	/// If any of these or controlmod is true, changBUT is not interactable.
	/// </summary>
	public bool joyactive; // Джойстик
	public bool statusactive; // Статы

	public Button changBUT;

	/// <summary>
	/// Cleared on both WIN and LOSE.
	/// </summary>
	public bool vipuskayte_bichka;
	public bool WIN;
	public Animator winlabA;

	public bool charicon_visible;
	public GameObject charicon_visible_butt;
	public GameObject flagicon_visible_butt;
	public Button flagHP_visible_butt;
	public Button flagHP_visible_butt2;
	/// <summary>
	/// In build mode, true disables both flag HP buttons and false enables them.
	/// </summary>
	public bool flagHPvis;

	/// <summary>
	/// One-shot request that blanks the three price texts.
	/// </summary>
	public bool hideprice;

	public GameObject naycha;

	public GameObject music;

	public GameObject ur_perdack_is_under_atack;

	/// <summary>
	/// Counts the frames vsempoint stays true; at 6 both are reset.
	/// </summary>
	public int pointaimer;

	/// <summary>
	/// Counted down by one per frame until it reaches 0.
	/// </summary>
	public int revoid;

	public Button control_butt;

	public GameObject TWOplayersboard;

	public GameObject two_players_modshop;
	public GameObject twopl_icon;

	public bool two_pl_bormod;
	public bool two_pl_SAVEmod;
	/// <summary>
	/// When true, skips the 150 gold start offset, keeps fail_start_char 1 from causing a loss, and
	/// allows twopl_icon to show.
	/// </summary>
	public bool can2p;

	/// <summary>
	/// Frames the "WIN" animator bool stays set; each WIN sets it to 10.
	/// </summary>
	int wintime;

	// Рефлама
	private string appKey = "YOUR_APPODEAL_APP_KEY";
	public bool so_close = true;

	/// <summary>
	/// Frames until the next ad. It starts at 10000 and is reset to 6000 after each expiry.
	/// </summary>
	public int Rekl_time = 10000;

	public Transform cam2;

	public GameObject halposhayka;
	/// <summary>
	/// Starts at 0, so the first Update activates halposhayka and waits 100000 frames before doing
	/// so again.
	/// </summary>
	int halp_time;

	public bool viz_halp_sq;
	public bool viz_halp_med;
	public bool viz_halp_wiz;
	public bool viz_halp_arch;
	public bool viz_halp_buil;
	public bool viz_halp_lvl;
	public bool viz_halp_twop;
	public bool viz_halp_int;
	public bool viz_halp_con;
	public bool viz_halp_al;
	public bool viz_halp_sav;

	/// <summary>
	/// Destroyed on LOSE. kill_halp points every one of them at trash_halp, so a later LOSE
	/// destroys trash_halp instead of these objects.
	/// </summary>
	public GameObject GM_halp_sq;
	public GameObject GM_halp_med;
	public GameObject GM_halp_wiz;
	public GameObject GM_halp_arch;
	public GameObject GM_halp_buil;
	public GameObject GM_halp_lvl;
	public GameObject GM_halp_twop;
	public GameObject GM_halp_int;
	public GameObject GM_halp_con;
	public GameObject GM_halp_al;
	public GameObject GM_halp_sav;

	public bool kill_halp;
	public GameObject trash_halp;

	/// <summary>
	/// 0 waits until any building count is nonzero and then moves to -100000, which matches no
	/// case. 1 causes a loss outside two-player mode, and 2 always causes a loss.
	/// </summary>
	public int fail_start_char;

	void Start () {
		goldT = gold_text.GetComponent<Text> ();
		stoneT = stone_text.GetComponent<Text> ();
		woodT = wood_text.GetComponent<Text> ();
		// Start the arrival counters below zero so the first increases seen by the sampler cancel
		// out. For example, if rs.gold first reads 350 while goldmetr is 0, goldariv goes from
		// -350 to 0.
		goldariv = -350f;
		woodariv = -100f;
		stoneariv = -100f;

		// Saved amounts are subtracted so that, once Update adds them to resurs, the sampler does
		// not count them as gathered.
		if (loaded) {
			if (PlayerPrefs.HasKey ("gold")) {
				goldariv -= PlayerPrefs.GetFloat ("gold");
			}
			if (PlayerPrefs.HasKey ("stone")) {
				stoneariv -= PlayerPrefs.GetFloat ("stone");
			}
			if (PlayerPrefs.HasKey ("wood")) {
				woodariv -= PlayerPrefs.GetFloat ("wood");
			}
		}

		// Appodeal is initialised with appKey before the first show call.
		AppodealAds.Unity.Api.Appodeal.initialize (appKey, 3);
		AppodealAds.Unity.Api.Appodeal.show (1);
	}

	public int resretimer;
	public bool loaded;

	public float goldmetr;
	public float goldariv;

	public float woodmetr;
	public float woodariv;

	public float stonemetr;
	public float stoneariv;

	public bool startres = true;
	void Update () {
		// Runs once: it adds the saved PlayerPrefs amounts to resurs and offsets the arrival
		// counters by the same amounts, then clears loaded.
		if (loaded) {
			if (PlayerPrefs.HasKey ("gold")) {
				goldariv -= PlayerPrefs.GetFloat ("gold");
			}
			if (PlayerPrefs.HasKey ("stone")) {
				stoneariv -= PlayerPrefs.GetFloat ("stone");
			}
			if (PlayerPrefs.HasKey ("wood")) {
				woodariv -= PlayerPrefs.GetFloat ("wood");
			}
			resurs rs = resurse.GetComponent<resurs>();
			rs.gold += PlayerPrefs.GetFloat ("gold");
			rs.stone += PlayerPrefs.GetFloat ("stone");
			rs.wood += PlayerPrefs.GetFloat ("wood");
			loaded = false;
		}

		// One-time extra 150 gold offset, applied only outside two-player mode.
		if (startres & !can2p) {
			goldariv -= 150;
			startres = false;
		}

		// Samples resurs once every 11 frames, counting down from 10 to 0. Only increases are
		// added to the *ariv counters, while decreases just move the meter. For example, with
		// goldmetr 200, rs.gold 260 adds 60 to goldariv; a later read of 100 only sets goldmetr to
		// 100.
		if (resretimer > 0) {
			resretimer--;
		} else {
			resurs rs = resurse.GetComponent<resurs>();
			if (rs.gold != goldmetr) {
				if (rs.gold > goldmetr) {
					goldariv += (rs.gold - goldmetr);
					goldmetr = rs.gold;
				} else {
					goldmetr = rs.gold;
				}
			}
			if (rs.stone != stonemetr) {
				if (rs.stone > stonemetr) {
					stoneariv += (rs.stone - stonemetr);
					stonemetr = rs.stone;
				} else {
					stonemetr = rs.stone;
				}
			}
			if (rs.wood != woodmetr) {
				if (rs.wood > woodmetr) {
					woodariv += (rs.wood - woodmetr);
					woodmetr = rs.wood;
				} else {
					woodmetr = rs.wood;
				}
			}
			resretimer = 10;
		}


		// Redirects every help reference to trash_halp so the LOSE block below does not destroy
		// the real help objects.
		if (kill_halp) {
			GM_halp_sq = trash_halp;
			GM_halp_med = trash_halp;
			GM_halp_wiz = trash_halp;
			GM_halp_arch = trash_halp;
			GM_halp_buil = trash_halp;
			GM_halp_lvl = trash_halp;
			GM_halp_twop = trash_halp;
			GM_halp_int = trash_halp;
			GM_halp_con = trash_halp;
			GM_halp_al = trash_halp;
			GM_halp_sav = trash_halp;
			kill_halp = false;
		}


		// Checked every frame, so state 1 or 2 keeps setting LOSE until fail_start_char is
		// changed.
		switch (fail_start_char) {
		case 0:
			if (medbuild_nums != 0 | arbuild_nums != 0 | wizbuild_nums != 0 | sqbuild_nums != 0) {
				fail_start_char = -100000;
			}
			break;
		case 1:
			if (!can2p) {
				LOSE = true;
			}
			break;
		case 2:
			LOSE = true;
			break;
		}


		// Re-shows halposhayka each time the countdown expires.
		if (halp_time > 0) {
			halp_time--;
		} else {
			halposhayka.SetActive (true);
			halp_time = 100000;
		}


		// When the timer expires, it resets to 6000 and calls Random.Range(1, 3), which returns 1
		// or 2 for int arguments, to pick which show call to make.
		if (Rekl_time > 0) {
			Rekl_time--;
		} else {
			Rekl_time = 6000;
			int random_rec = 0;
			random_rec = Random.Range (1, 3);
			switch (random_rec) {
			case 1:
				AppodealAds.Unity.Api.Appodeal.initialize (appKey, 3);
				AppodealAds.Unity.Api.Appodeal.show (2);
				break;
			case 2:
				AppodealAds.Unity.Api.Appodeal.initialize (appKey, 3);
				AppodealAds.Unity.Api.Appodeal.show (1);
				break;
			case 3:
				
				break;

			}
		}


		// Build mode, used below, means cbscr.mod and cbscr.remod are 1 and panel.mod is 0;
		// panel.mod 1 means a building price is being previewed.
		openbuildmenuscript panel = molotocnopka.gameObject.GetComponent <openbuildmenuscript> ();
		changbutscript cbscr = changbut.GetComponent<changbutscript> ();

		if (revoid > 0) {
			revoid -= 1;
		}


		// Keeps vsempoint true for six frames after it is set, for example by WIN.
		if (vsempoint) {
			pointaimer += 1;
			if (pointaimer >= 6) {
				pointaimer = 0;
				vsempoint = false;
			}
		}

		if (start) {
			start = false;

			statuscanvas.SetActive (true);
			herocon.SetActive (true);
			canvasvevi.SetActive (true);
			naycha.SetActive (true);
			shopbut.SetActive (true);
		}

		// Holds the WIN bool for wintime frames and then clears it; each frame in between is
		// logged.
		if (winlabA.GetBool ("WIN")) {
			if (wintime <= 0) {
				winlabA.SetBool ("WIN", false);
			} else {
				wintime -= 1;
				print (winlabA.GetBool ("WIN"));
			}
		}

		// One-shot: it advances the wave, ends the attack and starts the win label, then resets
		// the start button flags so the ATTACK == false block can show the button again.
		if (WIN) {
			vsempoint = true;
			music.SetActive (false);
			naycha.SetActive (true);
			wintime = 10;

			WIN = false;
			ATTACK = false;
			vipuskayte_bichka = false;
			wave_num += 1;
			if (wave_num <= 39) {
				winlabA.SetBool ("WIN", true);
			} else {
				winlabA.SetBool ("FWIN", true);
			}
			// Clearing recol lets the next build-mode frame reactivate start_but and play its
			// "reset" animation.
			start_button_click_sc sbs = start_butT.GetComponent <start_button_click_sc> ();
			sbs.recol = false;
			sbs.hide = false;
		}

		// LOSE is not cleared here, so this block and the canvasvevi activation below repeat every
		// frame while it stays set.
		if (LOSE) {
			Destroy (GM_halp_sq);
			Destroy (GM_halp_med);
			Destroy (GM_halp_wiz);
			Destroy (GM_halp_arch);
			Destroy (GM_halp_buil);
			Destroy (GM_halp_lvl);
			Destroy (GM_halp_twop);
			Destroy (GM_halp_int);
			Destroy (GM_halp_con);
			Destroy (GM_halp_al);
			Destroy (GM_halp_sav);

			Destroy (halposhayka);

			music.SetActive (false);
			ATTACK = false;
			vipuskayte_bichka = false;
			winlabA.SetBool ("LOSE", true);
			start_button_click_sc sbs = start_butT.GetComponent <start_button_click_sc> ();
			sbs.recol = false;
			sbs.hide = false;
		}

		// Recomputed every frame, so a later assignment in this method can override it within the
		// same frame.
		if (skilactive || joyactive || statusactive || controlmod) {
			changBUT.interactable = false;
		} else {
			changBUT.interactable = true;
		}
		// Price preview mode also locks the mode switch, control and flag HP buttons.
		if (cbscr.mod == 1 & cbscr.remod == 1 & panel.mod == 1) {
			changBUT.interactable = false;
			control_butt.interactable = false;

			flagHP_visible_butt.interactable = false;
			flagHP_visible_butt2.interactable = false;
		}


		// One-shot occupancy check over all stair slots and gates.
		if (chekslot_pleace) {
			gate_script gscr1 = gate1.GetComponent <gate_script> ();
			gate_script gscr2 = gate2.GetComponent <gate_script> ();
			gate_script gscr3 = gate3.GetComponent <gate_script> ();

			stair_slot_sc stscr = stairslot1.GetComponent <stair_slot_sc> ();
			stair_slot_sc stscr2 = stairslot2.GetComponent <stair_slot_sc> ();
			stair_slot_sc stscr3 = stairslot3.GetComponent <stair_slot_sc> ();
			stair_slot_sc stscr4 = stairslot4.GetComponent <stair_slot_sc> ();
			stair_slot_sc stscr5 = stairslot5.GetComponent <stair_slot_sc> ();
			stair_slot_sc stscr6 = stairslot6.GetComponent <stair_slot_sc> ();
			stair_slot_sc stscr7 = stairslot7.GetComponent <stair_slot_sc> ();
			stair_slot_sc stscr8 = stairslot8.GetComponent <stair_slot_sc> ();
			stair_slot_sc stscr9 = stairslot9.GetComponent <stair_slot_sc> ();
			stair_slot_sc stscr10 = stairslot10.GetComponent <stair_slot_sc> ();


			if (!stscr.zanyato &
			    !stscr2.zanyato &
			    !stscr3.zanyato &
			    !stscr4.zanyato &
			    !stscr5.zanyato &
			    !stscr6.zanyato &
			    !stscr7.zanyato &
			    !stscr8.zanyato &
			    !stscr9.zanyato &
			    !stscr10.zanyato &
			    !gscr1.zanyato &
			    !gscr2.zanyato &
			    !gscr3.zanyato) {
				so_close = true;
			} else {
				so_close = false;
			}
			chekslot_pleace = false;
		}


		// The prices are recomputed from population rather than adjusted, so repeated triggers do
		// not stack.
		if (charpenaltygold != 0) {
			buy_sold_script squbuyS = squbuyT.GetComponent<buy_sold_script> ();
			buy_sold_script archbuyS = archbuyT.GetComponent<buy_sold_script> ();
			buy_sold_script medbuyS = medbuyT.GetComponent<buy_sold_script> ();
			buy_sold_script wizbuyS = wizbuyT.GetComponent<buy_sold_script> ();

			squbuyS.gold_price = 100 + population * 10;
			archbuyS.gold_price = 100 + population * 10;
			medbuyS.gold_price = 100 + population * 10;
			wizbuyS.gold_price = 200 + population * 10;

			charpenaltygold = 0;
		}

		// Outside build mode, the mode-only icons are hidden and the price texts are blanked.
		if (LOSE == false) {
			if (cbscr.mod == 1 & cbscr.remod == 1 & panel.mod == 0) {
				charcheng_true = true;
				charicon_visible_butt.SetActive (true);
				flagicon_visible_butt.SetActive (true);
				control_butt.interactable = true;
				if (flagHPvis) {
					flagHP_visible_butt.interactable = false;
					flagHP_visible_butt2.interactable = false;
				} else {
					flagHP_visible_butt.interactable = true;
					flagHP_visible_butt2.interactable = true;	
				}
			} else {
				charcheng_true = false;
				charicon_visible_butt.SetActive (false);
				flagicon_visible_butt.SetActive (false);
				goldT.text = string.Empty;
				stoneT.text = string.Empty;
				woodT.text = string.Empty;
			}

			if (hideprice) {
				hideprice = false;
				goldT.text = string.Empty;
				stoneT.text = string.Empty;
				woodT.text = string.Empty;
			}
		}

		// Cleared and re-set every frame, so the icon simply follows the current condition.
		twopl_icon.SetActive (false);


		if (cbscr.mod == 1 & cbscr.remod == 1 & panel.mod == 0 & can2p) {
			twopl_icon.SetActive (true);
		}


		// In build mode, recol makes the start button reactivate and replay "reset" only once,
		// until something sets recol back to false.
		if (ATTACK == false) {
			if (cbscr.mod == 1 & cbscr.remod == 1 & panel.mod == 0) {
				start_button_click_sc sbs = start_butT.GetComponent <start_button_click_sc> ();
				molotocnopkaB.interactable = true;
				upgradeB.interactable = true;
				if (sbs.recol == false) {
					start_but.SetActive (true);
					Animator AmR = start_but.GetComponent<Animator> ();
					AmR.SetBool ("reset", true);
					sbs.recol = true;
				} 

			} else {
				start_button_click_sc sbs = start_butT.GetComponent <start_button_click_sc> ();
				sbs.recol = false;
				start_but.SetActive (false);
			}
		}

		// The animator is touched only if it is active, because start_but may have been
		// deactivated outside build mode.
		if (ATTACK == true) {
			music.SetActive (true);
			naycha.SetActive (false);
			molotocnopkaB.interactable = false;
			upgradeB.interactable = false;

			start_button_click_sc sbs = start_butT.GetComponent <start_button_click_sc> ();
			sbs.recol = false;
			Animator AmR = start_but.GetComponent<Animator> ();
			if (AmR.isActiveAndEnabled) {
				AmR.SetBool ("reset", false);
			}
		}

		// A positive gold price shows costs, with 500 gold added per existing building of the same
		// kind; for example, 1000 with two archeries shows "-2000". A zero or negative gold price
		// shows the negated amounts with "+", so -300 shows "+300".
		if (panel.mod == 1) {
			if (pricelist != null) {
				viborpostriki vbpostr = pricelist.GetComponent <viborpostriki> ();
				if (vbpostr.gold_price > 0) {
					switch (vbpostr.build_name) {
					case "sqaery":
						goldT.text = "-" + (vbpostr.gold_price + sqbuild_nums * 500);
						break;
					case "infirmary":
						goldT.text = "-" + (vbpostr.gold_price + medbuild_nums * 500);
						break;
					case "archery":
						goldT.text = "-" + (vbpostr.gold_price + arbuild_nums * 500);
						break;
					case "wizardy":
						goldT.text = "-" + (vbpostr.gold_price + wizbuild_nums * 500);
							break;
					// An empty build name shows the base gold price with no building surcharge.
					case "":
						goldT.text = "-" + vbpostr.gold_price;
						break;
					}
					stoneT.text = "-" + vbpostr.stone_price;
					woodT.text = "-" + vbpostr.wood_price;
				} else {
					goldT.text = "+" + -vbpostr.gold_price;
					stoneT.text = "+" + -vbpostr.stone_price;
					woodT.text = "+" + -vbpostr.wood_price;
				}
			} else {
				goldT.text = string.Empty;
				stoneT.text = string.Empty;
				woodT.text = string.Empty;
			}
		}


		if (controlmod) {
			molotocnopkaB.interactable = false;
		}


		if (LOSE) {

			canvasvevi.SetActive (true);

		}

		if (TWOplayers) {

			TWOplayers_board_scr twa = TWOplayersboard.transform.GetComponent<TWOplayers_board_scr> ();
			twa.two = true;
			TWOplayersboard.SetActive (true);

		}


		// Clears the first slot whose X equals rewrite_buildX and decrements the count. The buy
		// button is hidden when the count was 1 or less before the decrement.
		if (build_destr != null) {
			switch (build_destr) {
			case "sqaery":
				if (sqbuild_nums <= 1) {
					squbuy.SetActive (false);
				}
				if (sqbuild1X == rewrite_buildX) {
					sqbuild1X = 0f;
					sqbuild1Y = 0f;
				} else if (sqbuild2X == rewrite_buildX) {
					sqbuild2X = 0f;
					sqbuild2Y = 0f;
				} else if (sqbuild3X == rewrite_buildX) {
					sqbuild3X = 0f;
					sqbuild3Y = 0f;
				} else if (sqbuild4X == rewrite_buildX) {
					sqbuild4X = 0f;
					sqbuild4Y = 0f;
				} else if (sqbuild5X == rewrite_buildX) {
					sqbuild5X = 0f;
					sqbuild5Y = 0f;
				} else if (sqbuild6X == rewrite_buildX) {
					sqbuild6X = 0f;
					sqbuild6Y = 0f;
				}
				sqbuild_nums -= 1;
				rewrite_buildX = 0f;
				rewrite_buildY = 0f;
				break;
			case "infirmary":
				if (medbuild_nums <= 1) {
					medbuy.SetActive (false);
				}
				if (medbuild1X == rewrite_buildX) {
					medbuild1X = 0f;
					medbuild1Y = 0f;
				} else if (medbuild2X == rewrite_buildX) {
					medbuild2X = 0f;
					medbuild2Y = 0f;
				} else if (medbuild3X == rewrite_buildX) {
					medbuild3X = 0f;
					medbuild3Y = 0f;
				} else if (medbuild4X == rewrite_buildX) {
					medbuild4X = 0f;
					medbuild4Y = 0f;
				} else if (medbuild5X == rewrite_buildX) {
					medbuild5X = 0f;
					medbuild5Y = 0f;
				} else if (medbuild6X == rewrite_buildX) {
					medbuild6X = 0f;
					medbuild6Y = 0f;
				}
				medbuild_nums -= 1;
				rewrite_buildX = 0f;
				rewrite_buildY = 0f;
				break;
			case "archery":
				if (arbuild_nums <= 1) {
					archbuy.SetActive (false);
				}
				if (arbuild1X == rewrite_buildX) {
					arbuild1X = 0f;
					arbuild1Y = 0f;
				} else if (arbuild2X == rewrite_buildX) {
					arbuild2X = 0f;
					arbuild2Y = 0f;
				} else if (arbuild3X == rewrite_buildX) {
					arbuild3X = 0f;
					arbuild3Y = 0f;
				} else if (arbuild4X == rewrite_buildX) {
					arbuild4X = 0f;
					arbuild4Y = 0f;
				} else if (arbuild5X == rewrite_buildX) {
					arbuild5X = 0f;
					arbuild5Y = 0f;
				} else if (arbuild6X == rewrite_buildX) {
					arbuild6X = 0f;
					arbuild6Y = 0f;
				}
				arbuild_nums -= 1;
				rewrite_buildX = 0f;
				rewrite_buildY = 0f;
				break;
			case "wizardy":
				if (wizbuild_nums <= 1) {
					wizbuy.SetActive (false);
				}
				if (wizbuild1X == rewrite_buildX) {
					wizbuild1X = 0f;
					wizbuild1Y = 0f;
				} else if (wizbuild2X == rewrite_buildX) {
					wizbuild2X = 0f;
					wizbuild2Y = 0f;
				} else if (wizbuild3X == rewrite_buildX) {
					wizbuild3X = 0f;
					wizbuild3Y = 0f;
				} else if (wizbuild4X == rewrite_buildX) {
					wizbuild4X = 0f;
					wizbuild4Y = 0f;
				} else if (wizbuild5X == rewrite_buildX) {
					wizbuild5X = 0f;
					wizbuild5Y = 0f;
				} else if (wizbuild6X == rewrite_buildX) {
					wizbuild6X = 0f;
					wizbuild6Y = 0f;
				}
				wizbuild_nums -= 1;
				rewrite_buildX = 0f;
				rewrite_buildY = 0f;
				break;
			}
			build_destr = null;
		}
		// Fills the first slot whose X is 0f. If all six slots are taken, the coordinates are not
		// stored, but the count still increments.
		if (build_name != null) {
			switch (build_name) {
			case "sqaery":
				// The purchase button for this kind is shown as soon as any building of the kind
				// exists.
				squbuy.SetActive (true);
				if (sqbuild1X == 0f) {
					sqbuild1X = write_buildX;
					sqbuild1Y = write_buildY;
				} else if (sqbuild2X == 0f) {
					sqbuild2X = write_buildX;
					sqbuild2Y = write_buildY;
				} else if (sqbuild3X == 0f) {
					sqbuild3X = write_buildX;
					sqbuild3Y = write_buildY;
				} else if (sqbuild4X == 0f) {
					sqbuild4X = write_buildX;
					sqbuild4Y = write_buildY;
				} else if (sqbuild5X == 0f) {
					sqbuild5X = write_buildX;
					sqbuild5Y = write_buildY;
				} else if (sqbuild6X == 0f) {
					sqbuild6X = write_buildX;
					sqbuild6Y = write_buildY;
				}

				sqbuild_nums += 1;
				write_buildX = 0f;
				write_buildY = 0f;
				break;
			case "infirmary":
				
				medbuy.SetActive (true);
				if (medbuild1X == 0f) {
					medbuild1X = write_buildX;
					medbuild1Y = write_buildY;
				} else if (medbuild2X == 0f) {
					medbuild2X = write_buildX;
					medbuild2Y = write_buildY;
				} else if (medbuild3X == 0f) {
					medbuild3X = write_buildX;
					medbuild3Y = write_buildY;
				} else if (medbuild4X == 0f) {
					medbuild4X = write_buildX;
					medbuild4Y = write_buildY;
				} else if (medbuild5X == 0f) {
					medbuild5X = write_buildX;
					medbuild5Y = write_buildY;
				} else if (medbuild6X == 0f) {
					medbuild6X = write_buildX;
					medbuild6Y = write_buildY;
				}
				medbuild_nums += 1;
				write_buildX = 0f;
				write_buildY = 0f;
				
				break;
			case "archery":
				
				archbuy.SetActive (true);
				if (arbuild1X == 0f) {
					arbuild1X = write_buildX;
					arbuild1Y = write_buildY;
				} else if (arbuild2X == 0f) {
					arbuild2X = write_buildX;
					arbuild2Y = write_buildY;
				} else if (arbuild3X == 0f) {
					arbuild3X = write_buildX;
					arbuild3Y = write_buildY;
				} else if (arbuild4X == 0f) {
					arbuild4X = write_buildX;
					arbuild4Y = write_buildY;
				} else if (arbuild5X == 0f) {
					arbuild5X = write_buildX;
					arbuild5Y = write_buildY;
				} else if (arbuild6X == 0f) {
					arbuild6X = write_buildX;
					arbuild6Y = write_buildY;
				}
				arbuild_nums += 1;
				write_buildX = 0f;
				write_buildY = 0f;
				
				break;
			case "wizardy":
				
				wizbuy.SetActive (true);
				if (wizbuild1X == 0f) {
					wizbuild1X = write_buildX;
					wizbuild1Y = write_buildY;
				} else if (wizbuild2X == 0f) {
					wizbuild2X = write_buildX;
					wizbuild2Y = write_buildY;
				} else if (wizbuild3X == 0f) {
					wizbuild3X = write_buildX;
					wizbuild3Y = write_buildY;
				} else if (wizbuild4X == 0f) {
					wizbuild4X = write_buildX;
					wizbuild4Y = write_buildY;
				} else if (wizbuild5X == 0f) {
					wizbuild5X = write_buildX;
					wizbuild5Y = write_buildY;
				} else if (wizbuild6X == 0f) {
					wizbuild6X = write_buildX;
					wizbuild6Y = write_buildY;
				}
				wizbuild_nums += 1;
				write_buildX = 0f;
				write_buildY = 0f;
				
				break;
			}
			build_name = null;
		}
	}
}
