/*
 * click leaves control mode on the readtar component of readtarg: it clears the mode flag, pause
 * counter and cooldown flag, drops the flag and user references, and hides the XY and cross
 * objects.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class cross_control_scr : MonoBehaviour {

	public Transform readtarg;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void click(){

		readtar readtar = readtarg.GetComponent<readtar> ();

		readtar.control_mod_intar = false;
		readtar.control_flag = null;
		readtar.control_XYp.SetActive(false);
		readtar.control_pause = 0;
		readtar.control_user = null;
		readtar.control_cross.SetActive(false);
		readtar.click_coldown_controlcrossB = false;
	}
}
