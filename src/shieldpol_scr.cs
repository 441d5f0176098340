/*
 * Drives a shield bar's Animator from the shield_baff counter on the PlayerControl reached through
 * plcon. On each Update the counter drains by one every 41 frames. A one-frame "rosti" pulse,
 * raised by PlayerControl.recolsield, clears all bar parameters. After each drain step one of the
 * "0"–"20" bools is set. On every frame one of the "s0"–"s20" bools is set. Both sets of bools use
 * bands of five.
 */
using UnityEngine;

public class shieldpol_scr : MonoBehaviour {
	
	/// <summary>
	/// This object must carry a PlayerControl; Update reads and writes its shield_baff and
	/// recolsield.
	/// </summary>
	public Transform plcon;
	private Animator anim;
	public SpriteRenderer spr;
	public float alig;
	public bool recol;
	/// <summary>
	/// Frames left before the next drain step. It runs 40 down to 0, and on the frame it reads 0
	/// shield_baff drops by one, so there is one step per 41 frames.
	/// </summary>
	public int shieldtimer;
	/// <summary>
	/// Set on each drain step so the "0"–"20" bool is chosen only once per step; it is cleared
	/// after use.
	/// </summary>
	public bool simpl;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		anim = GetComponent<Animator>();
		PlayerControl pl = plcon.GetComponent<PlayerControl>();

		// Trace from shieldtimer 0 and shield_baff 3: the first frame drains to 2 and reloads 40,
		// 40 frames count down, and the next frame drains to 1. Zero or negative values are forced
		// to 0 and nothing drains.
		if (pl.shield_baff>0) {
			if(shieldtimer==0){pl.shield_baff--; shieldtimer=40; simpl=true;}
			else {shieldtimer--;}
		}else { pl.shield_baff=0;}



		// "rosti" stays true for only one frame: it is cleared here at the start of the frame
		// after it was set.
		if (anim.GetBool ("rosti")) { 
			anim.SetBool ("rosti", false);
				}
				

		// The player's refresh request is consumed here so it raises the pulse only once.
		if (pl.recolsield) 
		{ pl.recolsield=false;
			anim.SetBool("rosti", true);
				}

		// Only the frame of a fresh pulse gets here. Every bar bool, both plain and "s", is reset,
		// so the bands set below start from a clean state.
		if (anim.GetBool ("rosti")) {
			if(anim.GetBool("1")||anim.GetBool("2")||anim.GetBool("3")||anim.GetBool("4")||anim.GetBool("5")||anim.GetBool("6")||anim.GetBool("7")||anim.GetBool("8")||anim.GetBool("9")||anim.GetBool("10")||
			   anim.GetBool("11")||anim.GetBool("12")||anim.GetBool("13")||anim.GetBool("14")||anim.GetBool("15")||anim.GetBool("16")||anim.GetBool("17")||anim.GetBool("18")||anim.GetBool("19")||anim.GetBool("20")||
			   anim.GetBool("s1")||anim.GetBool("s2")||anim.GetBool("s3")||anim.GetBool("s4")||anim.GetBool("s5")||anim.GetBool("s6")||anim.GetBool("s7")||anim.GetBool("s8")||anim.GetBool("s9")||anim.GetBool("s10")||
			   anim.GetBool("s11")||anim.GetBool("s12")||anim.GetBool("s13")||anim.GetBool("s14")||anim.GetBool("s15")||anim.GetBool("s16")||anim.GetBool("s17")||anim.GetBool("s18")||anim.GetBool("s19")||anim.GetBool("s20")||
			   anim.GetBool("0")||anim.GetBool("s0")){
				
				anim.SetBool("s0", false);
				anim.SetBool("s1", false);
				anim.SetBool("s2", false);
				anim.SetBool("s3", false);
				anim.SetBool("s4", false);
				anim.SetBool("s5", false);
				anim.SetBool("s6", false);
				anim.SetBool("s7", false);
				anim.SetBool("s8", false);
				anim.SetBool("s9", false);
				anim.SetBool("s10", false);
				anim.SetBool("s11", false);
				anim.SetBool("s12", false);
				anim.SetBool("s13", false);
				anim.SetBool("s14", false);
				anim.SetBool("s15", false);
				anim.SetBool("s16", false);
				anim.SetBool("s17", false);
				anim.SetBool("s18", false);
				anim.SetBool("s19", false);
				anim.SetBool("s20", false);
				
				anim.SetBool("0", false);
				anim.SetBool("1", false);
				anim.SetBool("2", false);
				anim.SetBool("3", false);
				anim.SetBool("4", false);
				anim.SetBool("5", false);
				anim.SetBool("6", false);
				anim.SetBool("7", false);
				anim.SetBool("8", false);
				anim.SetBool("9", false);
				anim.SetBool("10", false);
				anim.SetBool("11", false);
				anim.SetBool("12", false);
				anim.SetBool("13", false);
				anim.SetBool("14", false);
				anim.SetBool("15", false);
				anim.SetBool("16", false);
				anim.SetBool("17", false);
				anim.SetBool("18", false);
				anim.SetBool("19", false);
				anim.SetBool("20", false);
					}
				}

		// Bands of five: 0 sets "0", 1–5 sets "1", 6–10 sets "2", up to 96–100 sets "20". For
		// example, 41 drained to 40 sets "8". These bools stay true until a "rosti" frame clears
		// them.
		if (simpl==true) {

			if (pl.shield_baff == 0) {
				anim.SetBool ("0", true);
			} else if (pl.shield_baff <= 5) {
				anim.SetBool ("1", true);
			} else if (pl.shield_baff <= 10) {
				anim.SetBool ("2", true);
			} else if (pl.shield_baff <= 15) {
				anim.SetBool ("3", true);
			} else if (pl.shield_baff <= 20) {
				anim.SetBool ("4", true);
			} else if (pl.shield_baff <= 25) {
				anim.SetBool ("5", true);
			} else if (pl.shield_baff <= 30) {
				anim.SetBool ("6", true);
			} else if (pl.shield_baff <= 35) {
				anim.SetBool ("7", true);
			} else if (pl.shield_baff <= 40) {
				anim.SetBool ("8", true);
			} else if (pl.shield_baff <= 45) {
				anim.SetBool ("9", true);
			} else if (pl.shield_baff <= 50) {
				anim.SetBool ("10", true);
			} else if (pl.shield_baff <= 55) {
				anim.SetBool ("11", true);
			} else if (pl.shield_baff <= 60) {
				anim.SetBool ("12", true);
			} else if (pl.shield_baff <= 65) {
				anim.SetBool ("13", true);
			} else if (pl.shield_baff <= 70) {
				anim.SetBool ("14", true);
			} else if (pl.shield_baff <= 75) {
				anim.SetBool ("15", true);
			} else if (pl.shield_baff <= 80) {
				anim.SetBool ("16", true);
			} else if (pl.shield_baff <= 85) {
				anim.SetBool ("17", true);
			} else if (pl.shield_baff <= 90) {
				anim.SetBool ("18", true);
			} else if (pl.shield_baff <= 95) {
				anim.SetBool ("19", true);
			} else if (pl.shield_baff <= 100) {
				// Values above 100 match no band and set nothing.
				anim.SetBool ("20", true);
			}
			simpl = false;
		}
		
		// The same bands as above, applied every frame instead of once per step; for example, 37
		// sets "s8".
		if (pl.shield_baff == 0) {
			anim.SetBool ("s0", true);
		} else if (pl.shield_baff <= 5) {
			anim.SetBool ("s1", true);
		} else if (pl.shield_baff <= 10) {
			anim.SetBool ("s2", true);
		} else if (pl.shield_baff <= 15) {
			anim.SetBool ("s3", true);
		} else if (pl.shield_baff <= 20) {
			anim.SetBool ("s4", true);
		} else if (pl.shield_baff <= 25) {
			anim.SetBool ("s5", true);
		} else if (pl.shield_baff <= 30) {
			anim.SetBool ("s6", true);
		} else if (pl.shield_baff <= 35) {
			anim.SetBool ("s7", true);
		} else if (pl.shield_baff <= 40) {
			anim.SetBool ("s8", true);
		} else if (pl.shield_baff <= 45) {
			anim.SetBool ("s9", true);
		} else if (pl.shield_baff <= 50) {
			anim.SetBool ("s10", true);
		} else if (pl.shield_baff <= 55) {
			anim.SetBool ("s11", true);
		} else if (pl.shield_baff <= 60) {
			anim.SetBool ("s12", true);
		} else if (pl.shield_baff <= 65) {
			anim.SetBool ("s13", true);
		} else if (pl.shield_baff <= 70) {
			anim.SetBool ("s14", true);
		} else if (pl.shield_baff <= 75) {
			anim.SetBool ("s15", true);
		} else if (pl.shield_baff <= 80) {
			anim.SetBool ("s16", true);
		} else if (pl.shield_baff <= 85) {
			anim.SetBool ("s17", true);
		} else if (pl.shield_baff <= 90) {
			anim.SetBool ("s18", true);
		} else if (pl.shield_baff <= 95) {
			anim.SetBool ("s19", true);
		} else if (pl.shield_baff <= 100) {
			anim.SetBool ("s20", true);
		}
		
	}

}
