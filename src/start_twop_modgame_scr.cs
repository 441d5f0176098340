/*
 * Controls a two-player start button over ten slots, each a twoplyaer_slot_scr holding an optional
 * mytar. While recheck is set, Update counts the filled slots and enables the Button only when two
 * or more are filled. click takes the first filled slot for changbutscript.privostar and sets
 * charflood.TWOplayers. It then gives the next filled slot to the second camera and joystick and
 * marks that player second_player. Each slot that is used has its mytar cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class start_twop_modgame_scr : MonoBehaviour {

	public Transform CONC;
	public Transform redt;

	/// <summary>
	/// Filled-slot count. It keeps its last value while recheck is false, so the button state can
	/// lag slot changes.
	/// </summary>
	public int howmenytar;

	/// <summary>
	/// Slots are scanned in order 1 to 10, so lower-numbered slots are always chosen first.
	/// </summary>
	public Transform twop_slot1;
	public Transform twop_slot2;
	public Transform twop_slot3;
	public Transform twop_slot4;
	public Transform twop_slot5;
	public Transform twop_slot6;
	public Transform twop_slot7;
	public Transform twop_slot8;
	public Transform twop_slot9;
	public Transform twop_slot10;

	public bool recheck;
	public Transform chang;

	public Transform joy1;
	public Transform joy2;
	public Transform cam1;
	public Transform cam2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The Button state below is still set every frame from howmenytar, whether or not recheck
		// is set.
		if (recheck) {
			twoplyaer_slot_scr s1 = twop_slot1.GetComponent<twoplyaer_slot_scr> ();
			twoplyaer_slot_scr s2 = twop_slot2.GetComponent<twoplyaer_slot_scr> ();
			twoplyaer_slot_scr s3 = twop_slot3.GetComponent<twoplyaer_slot_scr> ();
			twoplyaer_slot_scr s4 = twop_slot4.GetComponent<twoplyaer_slot_scr> ();
			twoplyaer_slot_scr s5 = twop_slot5.GetComponent<twoplyaer_slot_scr> ();
			twoplyaer_slot_scr s6 = twop_slot6.GetComponent<twoplyaer_slot_scr> ();
			twoplyaer_slot_scr s7 = twop_slot7.GetComponent<twoplyaer_slot_scr> ();
			twoplyaer_slot_scr s8 = twop_slot8.GetComponent<twoplyaer_slot_scr> ();
			twoplyaer_slot_scr s9 = twop_slot9.GetComponent<twoplyaer_slot_scr> ();
			twoplyaer_slot_scr s10 = twop_slot10.GetComponent<twoplyaer_slot_scr> ();
			// Reset before counting so each recount reflects only the current slots.
			howmenytar = 0;

			if (s1.mytar != null) {howmenytar++;}
			if (s2.mytar != null) {howmenytar++;}
			if (s3.mytar != null) {howmenytar++;}
			if (s4.mytar != null) {howmenytar++;}
			if (s5.mytar != null) {howmenytar++;}
			if (s6.mytar != null) {howmenytar++;}
			if (s7.mytar != null) {howmenytar++;}
			if (s8.mytar != null) {howmenytar++;}
			if (s9.mytar != null) {howmenytar++;}
			if (s10.mytar != null) {howmenytar++;}

		}

		// Two is the threshold: one filled slot leaves the button disabled.
		if (howmenytar>=2){Button but = GetComponent<Button> ();
			but.interactable = true;}
		else {Button but = GetComponent<Button> ();
			but.interactable = false;}


	}


	/// <summary>
	/// It relies on the Update threshold: with only one filled slot the first pass takes it and the
	/// second pass finds nothing.
	/// </summary>
	public void click(){

		twoplyaer_slot_scr s1 = twop_slot1.GetComponent<twoplyaer_slot_scr> ();
		twoplyaer_slot_scr s2 = twop_slot2.GetComponent<twoplyaer_slot_scr> ();
		twoplyaer_slot_scr s3 = twop_slot3.GetComponent<twoplyaer_slot_scr> ();
		twoplyaer_slot_scr s4 = twop_slot4.GetComponent<twoplyaer_slot_scr> ();
		twoplyaer_slot_scr s5 = twop_slot5.GetComponent<twoplyaer_slot_scr> ();
		twoplyaer_slot_scr s6 = twop_slot6.GetComponent<twoplyaer_slot_scr> ();
		twoplyaer_slot_scr s7 = twop_slot7.GetComponent<twoplyaer_slot_scr> ();
		twoplyaer_slot_scr s8 = twop_slot8.GetComponent<twoplyaer_slot_scr> ();
		twoplyaer_slot_scr s9 = twop_slot9.GetComponent<twoplyaer_slot_scr> ();
		twoplyaer_slot_scr s10 = twop_slot10.GetComponent<twoplyaer_slot_scr> ();


		// The first filled slot goes to privostar and is emptied. Emptying it is what lets the
		// second pass below pick a different slot.
		changbutscript chan = chang.GetComponent<changbutscript> ();
		if (s1.mytar != null) {chan.privostar=s1.mytar; s1.mytar=null;}
		else if (s2.mytar != null) {chan.privostar=s2.mytar; s2.mytar=null;}
			else if  (s3.mytar != null) {chan.privostar=s3.mytar; s3.mytar=null;}
				else  if (s4.mytar != null) {chan.privostar=s4.mytar; s4.mytar=null;}
			else if  (s5.mytar != null) {chan.privostar=s5.mytar; s5.mytar=null;}
			else if  (s6.mytar != null) {chan.privostar=s6.mytar; s6.mytar=null;}
			else if  (s7.mytar != null) {chan.privostar=s7.mytar; s7.mytar=null;}
			else if  (s8.mytar != null) {chan.privostar=s8.mytar; s8.mytar=null;}
			else if  (s9.mytar != null) {chan.privostar=s9.mytar; s9.mytar=null;}
			else if  (s10.mytar != null) {chan.privostar=s10.mytar; s10.mytar=null;}

		// The two-player flag is set before, and whether or not, a second player is found.
		charflood flood = CONC.GetComponent<charflood> ();
		flood.TWOplayers = true;


		// cam2 and joy2 must carry CameraControl and Joy for the assignments below.
		CameraControl cam2scr = cam2.GetComponent<CameraControl> ();
		Joy joy2scr = joy2.GetComponent<Joy> ();
		
		
		
		
		// Trace with slots 3 and 7 filled: the first pass took slot 3 for privostar, so this chain
		// skips past it and hands slot 7 to cam2 and joy2.
		if (s1.mytar != null) {cam2scr.target=s1.mytar; joy2scr.target=s1.mytar; 
			s1.mytar=null;
			// The chosen target must carry a PlayerControl; marking it second_player is the last
			// step for that player.
			PlayerControl p1 = joy2scr.target.GetComponent<PlayerControl>();
			p1.second_player=true;
		}
		else if (s2.mytar != null) {cam2scr.target=s2.mytar; joy2scr.target=s2.mytar; 
			s2.mytar=null;
			PlayerControl p2 = joy2scr.target.GetComponent<PlayerControl>();
			p2.second_player=true;
		}
			else if  (s3.mytar != null) {cam2scr.target=s3.mytar; joy2scr.target=s3.mytar; 
				s3.mytar=null;
				PlayerControl p3 = joy2scr.target.GetComponent<PlayerControl>();
				p3.second_player=true;
			}
		else  if (s4.mytar != null) {cam2scr.target=s4.mytar; joy2scr.target=s4.mytar; 
				s4.mytar=null;
			PlayerControl p4 = joy2scr.target.GetComponent<PlayerControl>();
			p4.second_player=true;
		}
		else if  (s5.mytar != null) {cam2scr.target=s5.mytar; joy2scr.target=s5.mytar; 
			s5.mytar=null;
			PlayerControl p5 = joy2scr.target.GetComponent<PlayerControl>();
			p5.second_player=true;
		}
		else if  (s6.mytar != null) {cam2scr.target=s6.mytar; joy2scr.target=s6.mytar; 
				s6.mytar=null;
			PlayerControl p6 = joy2scr.target.GetComponent<PlayerControl>();
			p6.second_player=true;
		}
		else if  (s7.mytar != null) {cam2scr.target=s7.mytar; joy2scr.target=s7.mytar; 
				s7.mytar=null;
			PlayerControl p7 = joy2scr.target.GetComponent<PlayerControl>();
			p7.second_player=true;
		}
				else if  (s8.mytar != null) {cam2scr.target=s8.mytar; joy2scr.target=s8.mytar; 
				s8.mytar=null;
			PlayerControl p8 = joy2scr.target.GetComponent<PlayerControl>();
			p8.second_player=true;
		}
					else if  (s9.mytar != null) {cam2scr.target=s9.mytar; joy2scr.target=s9.mytar; 
					s9.mytar=null;
			PlayerControl p9 = joy2scr.target.GetComponent<PlayerControl>();
			p9.second_player=true;
		}
						else if  (s10.mytar != null) {cam2scr.target=s10.mytar; joy2scr.target=s10.mytar; 
						s10.mytar=null;
			PlayerControl p10 = joy2scr.target.GetComponent<PlayerControl>();
			p10.second_player=true;
		}

	}





}
