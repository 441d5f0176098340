/*
 * Toggles the control mode shared by readtar and charflood. Leaving control mode clears readtar's
 * flag and user, re-enables the two-player button and, when charcheng_true, restores the toggle,
 * resource and start objects. Entering control mode does the reverse. In both directions, start is
 * only touched while no ATTACK is running.
 */
using UnityEngine;
using UnityEngine.UI;


public class open_control_mod_scr : MonoBehaviour {
	public Transform readtar;
	public Transform CONC;
	public GameObject toggle;
	public GameObject resurs;
	public GameObject start;
	public Button twopl;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void click () {
		charflood charfloodScript = CONC.GetComponent<charflood>();
		readtar readtarScript = readtar.GetComponent<readtar>();
		// The control help panel is shown on the first click only.
		if (charfloodScript.viz_halp_con == false)
		  {charfloodScript.viz_halp_con = true; charfloodScript.GM_halp_con.SetActive(true);}
		if (readtarScript.control_mod){
			readtarScript.control_mod = false;
			readtarScript.control_flag = null;
			readtarScript.control_mod_intar = false;
		    readtarScript.control_user = null;
			twopl.interactable = true;
			charfloodScript.controlmod = false;
			if (charfloodScript.charcheng_true) {
				toggle.SetActive(true);
                if (charfloodScript.ATTACK == false) start.SetActive(true);
				resurs.SetActive(true);
			}
		}
		else {
			readtarScript.control_mod = true;
			charfloodScript.controlmod = true;
			twopl.interactable = false;
			// Hidden on entering control mode even when charcheng_true is false.
			toggle.SetActive(false);
			if (charfloodScript.charcheng_true) {
				toggle.SetActive(false);
                if (charfloodScript.ATTACK == false) start.SetActive(false);
				resurs.SetActive(false);
			}
		}
	}
}
