/*
 * Drives a gate's Animator from gateHP and handles open/close requests. When CONC's charflood
 * reports vsempoint, the gate is restored to 2000 HP. Damage bands switch flags "1" to "4" in
 * 400-HP steps, and HP at 0 or below sets "crashed". A click toggles open and close only while the
 * gate has HP and the 20-frame cooldown has run out.
 */
using UnityEngine;


public class gate_script : MonoBehaviour {
	public float gateHP=1000;
	public bool isopen;
	public bool Onclick;
	public int timeban;
	public bool zanyato;
	public Transform laztar;
	public bool repaf;
	public Transform CONC;
	private bool nopls=false ; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Animator GateAnimatior = this.GetComponent<Animator> ();
		charflood cfloods = CONC.GetComponent<charflood> ();

		if (cfloods.vsempoint == true) {
			gateHP=2000 ; 		
		}

		if (repaf == true) {
			// While repaf is set, the pathfinding graph is rescanned every frame.
			AstarPath.active.Scan ();
				}

		// Bands: 1600 to 1201 sets "1", 1200 to 801 sets "2", 800 to 401 sets "3", and 400 down to
		// above 0 sets "4". For example, gateHP 900 shows "2".
		if (gateHP > 1600) {
						GateAnimatior.SetBool ("1", false);
						GateAnimatior.SetBool ("2", false);
						GateAnimatior.SetBool ("3", false);
						GateAnimatior.SetBool ("4", false);
						// At exactly 2000, rebuild is cleared here but set again below, so it ends
						// the frame true. Any HP between 1600 and 2000 leaves it cleared.
						if (GateAnimatior.GetBool ("rebuild") == true) {
								GateAnimatior.SetBool ("rebuild", false);
								if (nopls == false) {
									
									nopls=true ; 
								}
						}
				} else if (gateHP > 1200) {

						GateAnimatior.SetBool ("1", true);
						GateAnimatior.SetBool ("2", false);
						GateAnimatior.SetBool ("3", false);
						GateAnimatior.SetBool ("4", false);
				} else if (gateHP > 800) {
						GateAnimatior.SetBool ("1", false);
						GateAnimatior.SetBool ("2", true);
						GateAnimatior.SetBool ("3", false);
						GateAnimatior.SetBool ("4", false);
				} else if (gateHP > 400) {
						GateAnimatior.SetBool ("1", false);
						GateAnimatior.SetBool ("2", false);
						GateAnimatior.SetBool ("3", true);
						GateAnimatior.SetBool ("4", false);
				} else if (gateHP > 0) {
						GateAnimatior.SetBool ("1", false);
						GateAnimatior.SetBool ("2", false);
						GateAnimatior.SetBool ("3", false);
						GateAnimatior.SetBool ("4", true);
				} else if (gateHP <= 0) {
			GateAnimatior.SetBool ("1", false);
			GateAnimatior.SetBool ("2", false);
			GateAnimatior.SetBool ("3", false);
			GateAnimatior.SetBool ("4", false);
			nopls =false;
			GateAnimatior.SetBool ("crashed", true);
			GateAnimatior.SetBool ("rebuild", false);
				} 

		if (gateHP==2000){
			GateAnimatior.SetBool ("rebuild", true);
		}

		if (timeban != 0){
			timeban--;
		}

		// A click during the cooldown or on a crashed gate is discarded, not queued.
		if (Onclick==true && gateHP>0 && timeban == 0){
			if (isopen==true){
				GateAnimatior.SetBool("open",false);
				GateAnimatior.SetBool("close",true);
				isopen=false;
				Onclick=false;
				timeban=20;
			} else{
				GateAnimatior.SetBool("open",true);
				GateAnimatior.SetBool("close",false);
				isopen=true;
				Onclick=false;
				timeban=20;
			}
		}else{
			Onclick=false;
		}
	}
}
