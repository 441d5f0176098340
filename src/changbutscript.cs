/*
 * Switches the camera between following one hero (mod 0) and a zoomed-out overview with shop and
 * build controls (mod 1). click can change mod only while remod is 1; Update then steps
 * cam.distance, pans cam.cx/cy and turns this button 4.5° per frame over about 40 frames, setting
 * remod back to 1 once settled. Update also consumes amadead, calling click in single player or
 * moving the dead player's camera and Joy to the first filled two-player slot.
 */
using UnityEngine;

public class changbutscript : MonoBehaviour {


	public Transform camtarget;
	public GameObject HEROCONtar;
	public GameObject buildknopka;
	public GameObject shop;
	public GameObject status;
	public Transform readnamtar;
	public Transform chartar;
	public Transform inviztarget;
	/// <summary>
	/// Pan anchor xx/xy: the camera's cx/cy when the overview starts, the hero's position when hero
	/// mode starts; the steps in Update pan relative to it.
	/// </summary>
	public float xx;
	public float xy;
	public float zx;
	public float zy;
	/// <summary>
	/// Derived in click: distance -3.9 gives (3.9 - 7.2) / -0.2 = 16.5.
	/// </summary>
	public float zz;
	public Transform plcon;
	public GameObject audL;
	public bool amadead;
	public bool amadead2p;
	/// <summary>
	/// Hero that gets control back on the next switch; cleared by the settled overview once that
	/// hero is dead, which blocks the switch until click remembers another.
	/// </summary>
	public Transform privostar;
	public bool privbool;
	public Transform joytarget;
	/// <summary>
	/// 1 = overview, 0 = following a hero. remod is 1 once the last change has finished; click
	/// switches only then, and the stepping branches of Update hold it at 0.
	/// </summary>
	public int mod = 1;
	public int remod = 1;
	public Transform CONC;
	public float dis = -3.2f;
	public Transform joy1;
	public Transform joy2;
	public Transform cam1;
	public Transform cam2;
	/// <summary>
	/// Deferred click, run from Update only when the overview has settled.
	/// </summary>
	public bool reclick;
	public Transform cross_2plbut;
	/// <summary>
	/// True until the first click; keeps status hidden in settled hero mode until then.
	/// </summary>
	private bool firstraz = true;



	// Use this for initialization
	void Start () {
		shop.SetActive(false);
	}

	/// <summary>
	/// The help objects are switched on once each on any click, but the mode switch is skipped
	/// while remod is 0, so clicks during a transition are dropped.
	/// </summary>
	public void click(){

		CameraControl cam = camtarget.GetComponent<CameraControl>();
		chartar = cam.target;
		firstraz = false;
		charflood cons = CONC.GetComponent<charflood>();

		//halps
		if (cons.viz_halp_int == false) {
			cons.viz_halp_int = true;
			cons.GM_halp_int.SetActive(true);
		}
		if (cons.viz_halp_al == false) {
			cons.viz_halp_al = true;
			cons.GM_halp_al.SetActive(true);
		}
		if (cons.viz_halp_sav == false) {
			cons.viz_halp_sav = true;
			cons.GM_halp_sav.SetActive(true);
		}

		if (remod == 1)
			switch (mod){
		case 0:
			if (chartar.tag == "Player") {
				PlayerControl pp = chartar.GetComponent<PlayerControl>();
				pp.needEnemy = true;
				privostar = chartar;
			}
			openbuildmenuscript bbt = cons.molotocnopka.GetComponent<openbuildmenuscript>();
			if (bbt.mod == 1) {
				bbt.amabuild = true;
				bbt.onlyhide = true;
				cons.pricelist = null;
					
				}
			
			
				// The current pan becomes the anchor the overview step pans away from.
				xx = cam.cx;
				xy = cam.cy;
				zz = (-cam.distance - 7.2f)/-0.2f;
                mod = 1;
				break;
			case 1:
			privbool = true;
				CameraControl cam1h = camtarget.GetComponent<CameraControl>();
				Joy joy1h = joytarget.GetComponent<Joy>();
				PlayerControl invizscript = inviztarget.GetComponent<PlayerControl>();
				// Returning needs a remembered hero and inviztarget's transV and transH both 0;
				// otherwise the click does nothing and mod stays 1.
				if (remod == 1 && mod == 1 && invizscript.transV == 0 && invizscript.transH == 0 && privbool == true && privostar != null) {
					privbool = false;
				PlayerControl nameco = privostar.GetComponent<PlayerControl>();
				nameco.incontrol = true;
				cam1h.target = privostar;
				cam1h.dlanomod = 0;
				nameco.target = privostar;
				joy1h.target = privostar;
				if (mod == 1 && remod == 1) {
					mod = 0;
					remod = 0;
					xx = cam1h.target.position.x;
					xy = cam1h.target.position.y;
				}
			}
				break;



		
		}
	



	}
	
	// Update is called once per frame
	void Update () {
		if (reclick == true && mod == 1 && remod == 1) {
			reclick = false;
			click();
		}
// A raised amadead is handled once and cleared below. In single player it just calls click; in
// two-player mode a spare hero from the readtar slots replaces the dead one.
if (amadead) {

			charflood cons = CONC.GetComponent<charflood>();

		if(cons.TWOplayers == false){
			click();
		}else{
			readtar nam = readnamtar.GetComponent<readtar>();
			// amadead2p selects the second player's camera and Joy. Slots are scanned from slot1
			// to slot10; the first non-null mytar becomes the target and is nulled so no player
			// gets it twice. Example: slot1 empty and slot2 filled moves camera 2 and Joy 2 to
			// slot2's hero.
			if(amadead2p){
				amadead2p = false;
				twoplyaer_slot_scr s1 = nam.twop_slot1.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s2 = nam.twop_slot2.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s3 = nam.twop_slot3.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s4 = nam.twop_slot4.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s5 = nam.twop_slot5.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s6 = nam.twop_slot6.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s7 = nam.twop_slot7.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s8 = nam.twop_slot8.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s9 = nam.twop_slot9.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s10 = nam.twop_slot10.GetComponent<twoplyaer_slot_scr>();

				CameraControl camscr = cam2.GetComponent<CameraControl>();
				Joy joyscr = joy2.GetComponent<Joy>();
				
				if (s1.mytar != null) {
					camscr.target = s1.mytar;
					joyscr.target = s1.mytar;
					s1.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else	if (s2.mytar != null) {
					camscr.target = s2.mytar;
					joyscr.target = s2.mytar;
					s2.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else	if (s3.mytar != null) {
					camscr.target = s3.mytar;
					joyscr.target = s3.mytar;
					s3.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else	if (s4.mytar != null) {
					camscr.target = s4.mytar;
					joyscr.target = s4.mytar;
					s4.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else	if (s5.mytar != null) {
					camscr.target = s5.mytar;
					joyscr.target = s5.mytar;
					s5.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else	if (s6.mytar != null) {
					camscr.target = s6.mytar;
					joyscr.target = s6.mytar;
					s6.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else	if (s7.mytar != null) {
					camscr.target = s7.mytar;
					joyscr.target = s7.mytar;
					s7.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else	if (s8.mytar != null) {
					camscr.target = s8.mytar;
					joyscr.target = s8.mytar;
					s8.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else	if (s9.mytar != null) {
					camscr.target = s9.mytar;
					joyscr.target = s9.mytar;
					s9.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else	if (s10.mytar != null) {
					camscr.target = s10.mytar;
					joyscr.target = s10.mytar;
					s10.mytar = null;
					PlayerControl pic = joyscr.target.GetComponent<PlayerControl>();
					pic.second_player = true;

				}else{
					// No spare hero: clicker is set on cross_2plbut's close2play_scr, cam1's idone
					// is cleared and click is called.
					close2play_scr clicky = cross_2plbut.GetComponent<close2play_scr>();
					clicky.clicker = true;

					PL2_camer_rever_scr react = cam1.GetComponent<PL2_camer_rever_scr>();
					react.idone = false;
					click();
				
				
				}



			}else{


				CameraControl camscr = cam1.GetComponent<CameraControl>();
				Joy joyscr = joy1.GetComponent<Joy>();
				twoplyaer_slot_scr s1 = nam.twop_slot1.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s2 = nam.twop_slot2.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s3 = nam.twop_slot3.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s4 = nam.twop_slot4.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s5 = nam.twop_slot5.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s6 = nam.twop_slot6.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s7 = nam.twop_slot7.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s8 = nam.twop_slot8.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s9 = nam.twop_slot9.GetComponent<twoplyaer_slot_scr>();
				twoplyaer_slot_scr s10 = nam.twop_slot10.GetComponent<twoplyaer_slot_scr>();

				if (s1.mytar != null) {
					camscr.target = s1.mytar;
					joyscr.target = s1.mytar;
					s1.mytar = null;
				}else	if (s2.mytar != null) {
					camscr.target = s2.mytar;
					joyscr.target = s2.mytar;
					s2.mytar = null;
				}else	if (s3.mytar != null) {
					camscr.target = s3.mytar;
					joyscr.target = s3.mytar;
					s3.mytar = null;
				}else	if (s4.mytar != null) {
					camscr.target = s4.mytar;
					joyscr.target = s4.mytar;
					s4.mytar = null;
				}else	if (s5.mytar != null) {
					camscr.target = s5.mytar;
					joyscr.target = s5.mytar;
					s5.mytar = null;
				}else	if (s6.mytar != null) {
					camscr.target = s6.mytar;
					joyscr.target = s6.mytar;
					s6.mytar = null;
				}else	if (s7.mytar != null) {
					camscr.target = s7.mytar;
					joyscr.target = s7.mytar;
					s7.mytar = null;
				}else	if (s8.mytar != null) {
					camscr.target = s8.mytar;
					joyscr.target = s8.mytar;
					s8.mytar = null;
				}else	if (s9.mytar != null) {
					camscr.target = s9.mytar;
					joyscr.target = s9.mytar;
					s9.mytar = null;
				}else	if (s10.mytar != null) {
					camscr.target = s10.mytar;
					joyscr.target = s10.mytar;
					s10.mytar = null;
				}else{
					close2play_scr clicky = cross_2plbut.GetComponent<close2play_scr>();
					clicky.clicker = true;
					click();
					PL2_camer_rever_scr react = cam1.GetComponent<PL2_camer_rever_scr>();
					react.idone = false;
				}
			}

		}


		amadead = false;
}
		CameraControl cam = camtarget.GetComponent<CameraControl>();
	readtar nameread = readnamtar.GetComponent<readtar>();
	nameread.hide = false;
	// Overview step. Each frame moves distance by (7.2 - 0.078 × range)/40, range capped at 88, so
	// from -0.078 × range it would reach -7.2 in 40 steps. For range 50 the step is 0.0825, and
	// distance passes -7.1 after 39 steps at -7.1175.
	if (mod == 1) {
			if(cam.somevniz){
				cam.somevniz = false;
			}
			audL.SetActive(true);
		if (cam.distance > -7.1) {
			HEROCONtar.SetActive(false);
			shop.SetActive(true);
			PlayerControl playerc = plcon.GetComponent<PlayerControl>();
				buildknopka.SetActive(true);
				if(playerc.dalnostpolyota < 88){
				cam.distance = dis - (7.2f - 0.078f * playerc.dalnostpolyota)/40;
				}else{
					cam.distance = dis - (7.2f - 0.078f * 88)/40;
				}

			dis = cam.distance;
			remod = 0;

				// 4.5° per step, about half a turn over the change; the settled branch snaps the
				// rotation to 180°.
				transform.rotation = Quaternion.Euler(0,0,transform.rotation.eulerAngles.z + 4.5f);
			nameread.hide = true;
			nameread.transform.position = new Vector3 (999,999,0);
			nameread.xor = 999;
			nameread.yor = 999;

				// Fixed step of 1/40 of the gap between inviztarget and the anchor, so about 40
				// frames cover the gap while both stay put.
				cam.cx = cam.cx + (cam.inviztarget.position.x - xx)/40;
				cam.cy = cam.cy + (cam.inviztarget.position.y - xy)/40;
				zx = cam.cx;
				zy = cam.cy;
		}else{
				status.SetActive(false);
				remod = 1;
				cam.dlanomod = 1;
				audL.SetActive(true);
				transform.rotation = Quaternion.Euler(0,0,180);
				if(privostar != null){
					PlayerControl pico = privostar.GetComponent<PlayerControl>();
					if(pico.dead){
						privostar = null;
					}
				}
		}
	}
	// Zoom-in step, mirroring the one above: distance grows by the same amount per frame while it
	// is below -0.078 × range.
	if (mod == 0) {
			PlayerControl playerc = plcon.GetComponent<PlayerControl>();
					if(playerc.onBigTower){
						cam.somevniz = true;
					}

		// Zooms in until distance reaches -0.078 * range (clamped at 88), e.g. range 50 stops at -3.9.
		if(cam.distance < -0.078f*Mathf.Min(playerc.dalnostpolyota, 88) && remod == 0){
				HEROCONtar.SetActive(true);



				
					cam.distance = dis + (7.2f - 0.078f * Mathf.Min(playerc.dalnostpolyota, 88))/40;
					dis = cam.distance;
				transform.rotation = Quaternion.Euler(0,0,transform.rotation.eulerAngles.z + 4.5f);
				audL.SetActive(false);

				charflood cons = CONC.GetComponent<charflood>();
				openbuildmenuscript bbt = cons.molotocnopka.GetComponent<openbuildmenuscript>();
				if (bbt.mod == 0) {
				buildknopka.SetActive(false);
				}
				shop.SetActive(false);
				status.SetActive(true);
			remod = 0;
			// The pan step is skipped once cx leaves (-12.7, 12.7) or cy leaves (-7.8, 7.7).
			if(cam.cx < 12.7 && cam.cx > -12.7){
				cam.cx = cam.cx + (xx - cam.inviztarget.position.x)/40;
			}
			if(cam.cy < 7.7 && cam.cy > -7.8){
				cam.cy = cam.cy + (xy - cam.inviztarget.position.y)/40;
			}
		}else{
		// Settled hero mode, run every frame: distance is pinned to -0.078 × range; -6.864 is that
		// formula at the cap of 88 (0.078 × 88).
		remod = 1;
			cam.dlanomod = 0;
					if(playerc.dalnostpolyota < 88){
					cam.distance = -0.078f * playerc.dalnostpolyota;
					}else{
						cam.distance = -6.8640003f;
					}

			HEROCONtar.SetActive(true);
			audL.SetActive(false);
			charflood cons = CONC.GetComponent<charflood>();
			openbuildmenuscript bbt = cons.molotocnopka.GetComponent<openbuildmenuscript>();
			if (bbt.mod == 0) {
				buildknopka.SetActive(false);
			}
			shop.SetActive(false);
				// status is shown here only after the first click.
				if(firstraz == false){
			status.SetActive(true);
				}

				dis = cam.distance;
				transform.rotation = Quaternion.Euler(0,0,0);
			audL.SetActive(false);
		}
	}


}
}
