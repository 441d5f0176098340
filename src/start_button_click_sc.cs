/*
 * Starts an attack wave when its button is clicked. click activates the wave object matching
 * charflood.wave_num, raises the Animator's "click" flag, sets three charflood flags and rescans
 * the A* graph. Update resets the Animator flags while recol is set, and deactivates ME while hide
 * is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class start_button_click_sc : MonoBehaviour {

	public Transform CONC;
	public bool recol;
	public bool hide;
	public GameObject ME;
	
	/// <summary>
	/// Field N is activated when wave_num equals N. Only 1–40 are covered.
	/// </summary>
	public GameObject wave1;
	public GameObject wave2;
	public GameObject wave3;
	public GameObject wave4;
	public GameObject wave5;
	public GameObject wave6;
	public GameObject wave7;
	public GameObject wave8;
	public GameObject wave9;
	public GameObject wave10;
	public GameObject wave11;
	public GameObject wave12;
	public GameObject wave13;
	public GameObject wave14;
	public GameObject wave15;
	public GameObject wave16;
	public GameObject wave17;
	public GameObject wave18;
	public GameObject wave19;
	public GameObject wave20;
	public GameObject wave21;
	public GameObject wave22;
	public GameObject wave23;
	public GameObject wave24;
	public GameObject wave25;
	public GameObject wave26;
	public GameObject wave27;
	public GameObject wave28;
	public GameObject wave29;
	public GameObject wave30;
	public GameObject wave31;
	public GameObject wave32;
	public GameObject wave33;
	public GameObject wave34;
	public GameObject wave35;
	public GameObject wave36;
	public GameObject wave37;
	public GameObject wave38;
	public GameObject wave39;
	public GameObject wave40;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame that recol is true, "reset" and "click" are cleared, so a "click" raised by
		// click() lasts until the next Update.
		if (recol) {
			Animator a = GetComponent<Animator> ();
			if (a.GetBool ("reset")) {
				a.SetBool ("reset", false);
			}
			a.SetBool ("click", false);
		} 

		// Runs every frame while hide is true, so ME stays inactive.
		if (hide) {
			ME.SetActive(false);
		}
	}


	/// <summary>
	/// Meant to be called by a UI event on a click.
	/// </summary>
	public void click (){

		charflood wavesum = CONC.GetComponent<charflood> ();

	// A wave_num outside 1–40 activates no wave, but the flags and scan below still run.
	switch (wavesum.wave_num) {

		case 1: wave1.SetActive (true);
				break;
		case 2: wave2.SetActive (true);
				break;
		case 3: wave3.SetActive (true);
				break;
		case 4: wave4.SetActive (true);
				break;
		case 5: wave5.SetActive (true);
				break;
		case 6: wave6.SetActive (true);
				break;
		case 7: wave7.SetActive (true);
				break;
		case 8: wave8.SetActive (true);
				break;
		case 9: wave9.SetActive (true);
				break;
		case 10: wave10.SetActive (true);
				break;
		case 11: wave11.SetActive (true);
				break;
		case 12: wave12.SetActive (true);
				break;
		case 13: wave13.SetActive (true);
				break;
		case 14: wave14.SetActive (true);
				break;
		case 15: wave15.SetActive (true);
				break;
		case 16: wave16.SetActive (true);
				break;
		case 17: wave17.SetActive (true);
				break;
		case 18: wave18.SetActive (true);
				break;
		case 19: wave19.SetActive (true);
				break;
		case 20: wave20.SetActive (true);
				break;
		case 21: wave21.SetActive (true);
				break;
		case 22: wave22.SetActive (true);
				break;
		case 23: wave23.SetActive (true);
				break;
		case 24: wave24.SetActive (true);
				break;
		case 25: wave25.SetActive (true);
				break;
		case 26: wave26.SetActive (true);
				break;
		case 27: wave27.SetActive (true);
				break;
		case 28: wave28.SetActive (true);
				break;
		case 29: wave29.SetActive (true);
				break;
		case 30: wave30.SetActive (true);
				break;
		case 31: wave31.SetActive (true);
				break;
		case 32: wave32.SetActive (true);
				break;
		case 33: wave33.SetActive (true);
				break;
		case 34: wave34.SetActive (true);
				break;
		case 35: wave35.SetActive (true);
				break;
		case 36: wave36.SetActive (true);
				break;
		case 37: wave37.SetActive (true);
				break;
		case 38: wave38.SetActive (true);
				break;
		case 39: wave39.SetActive (true);
				break;
		case 40: wave40.SetActive (true);
				break;

		}

			Animator a = GetComponent<Animator> ();
			a.SetBool ("click", true);

			// These three charflood flags are set together on every click, whatever the wave
			// number.
			wavesum.chekslot_pleace = true;
			wavesum.ATTACK = true;
			wavesum.Nakapl=true;

		
		// Rescans the whole A* graph so paths account for the newly activated wave objects.
		AstarPath.active.Scan();

	}

}
