/*
 * Turns off two-player mode by clearing TWOplayers on CONC's charflood and two on the board
 * script. Setting clicker runs click once from Update, which then clears it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class close2play_scr : MonoBehaviour {

	public Transform CONC;
	public Transform twoplayersboard;

	public bool clicker;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (clicker == true) {
			click ();
			clicker = false;
		}
	}

	public void click(){

		charflood charflood =  CONC.GetComponent<charflood> ();

		charflood.TWOplayers = false;

		TWOplayers_board_scr T = twoplayersboard.GetComponent<TWOplayers_board_scr> ();
		T.two = false;


	}
}
