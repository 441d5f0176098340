/*
 * Toggles two-player mode on charflood.two_pl_bormod and mirrors it on readtar.twop_mod. It also
 * switches the panels: the shop and starttp panels are shown while in the mode, chang and twopl
 * while out of it. The toggle, start and resource objects come back on leaving only when
 * charflood.charcheng_true is set, and start only outside an attack.
 */
using UnityEngine;

public class two_players_button_scr : MonoBehaviour {
	public Transform CONC;
	public GameObject toggle;
	public GameObject resurs;
	public GameObject start;
	public GameObject twopl;
	public Transform readtarg;
	public Transform starttp;
	public Transform chang;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void click(){
		charflood floo = CONC.GetComponent<charflood> ();
		// The two-player help object is revealed on the first click only.
		if(floo.viz_halp_twop == false){
			floo.viz_halp_twop=true;
			floo.GM_halp_twop.SetActive(true);
		}
		if(floo.two_pl_bormod==true){
			// These panels are shown and hidden through Scale_view.hide rather than SetActive.
			Scale_view skayling_chang = chang.GetComponent<Scale_view>();
			skayling_chang.hide = false;
			floo.two_pl_bormod=false;
			readtar rdt = readtarg.GetComponent<readtar>();
			rdt.twop_mod = false;
			Scale_view skayling_shop = floo.two_players_modshop.GetComponent<Scale_view>();
			skayling_shop.hide= true;
			Scale_view skayling_starttp = starttp.GetComponent<Scale_view>();
			skayling_starttp.hide = true;
			twopl.SetActive(true);
			if(floo.charcheng_true==true)
			{
				toggle.SetActive (true);
				if(floo.ATTACK==false){
					// start stays hidden while charflood.ATTACK is set.
					start.SetActive(true);
				}
				resurs.SetActive (true	);
			}

		}else{
			floo.two_pl_bormod=true;
			Scale_view skayling_chang2 = chang.GetComponent<Scale_view>();
			skayling_chang2.hide = true;
			Scale_view skayling_shop2 = floo.two_players_modshop.GetComponent<Scale_view>();
			skayling_shop2.hide= false;
			Scale_view skayling_starttp2 = starttp.GetComponent<Scale_view>();
			skayling_starttp2.hide = false;
			twopl.SetActive(false);
			readtar rdt = readtarg.GetComponent<readtar>();
			rdt.twop_mod = true;
			// toggle is hidden whether or not charcheng_true is set.
			toggle.SetActive (false);
			if(floo.charcheng_true==true)
			{
				toggle.SetActive (false);
				if(floo.ATTACK==false){
					start.SetActive(false);
				}
				resurs.SetActive (false);
			}
		}
	}
}
