/*
 * Places a UI element at positions and scales given as fractions of the screen. It uses the pW..sH
 * divisors in one-player mode and the TpW..TsH divisors, plus a 90 or 270 degree turn, when
 * charflood.TWOplayers on CONC is set. Setting anim, through animclick or activanim, tweens the
 * divisors toward an offset layout over maxtime frames. mod_start flips after each run so the next
 * run goes back. A passive element is only placed while pastime counts down, and hide parks the
 * element off screen.
 */
using UnityEngine;

public class Scale_view : MonoBehaviour {

	public bool two, notwo;
	public bool playerDVA;
	public float pW, pH, sW, sH; //position, scale ways
	public bool hide;
	public bool passive;
	public int pastime = 10, maxtime = 150;
	public bool anim;
	public bool mod_start;
	public bool cananim;
	public float pW1, pH1, sW1, sH1; //others positions and scales
	public int time;
	public bool repassbul;
	public Transform CONC;

	/// <summary>
	/// Working divisors during a tween. They start from the base values and are changed by the
	/// offset values one step per frame.
	/// </summary>
	private float pWp, pHp, sWp, sHp; //position, scale points
	public bool activanim, onway, NOnine;
	
	public float TpW, TpH, TsW, TsH; //position and scale ways for second
	public float TpW1, TpH1, TsW1, TsH1; //others positions and scales for second

	private float TpWp, TpHp, TsWp, TsHp;// position, scale points for second
	
	
	
	// Use this for initialization
	void Start () {

	}
	/// <summary>
	/// Re-arms a passive element so it is placed again on the next 10 frames.
	/// </summary>
	public void repass(){
		pastime = 10;
	}

	public void animclick(){
		if(!anim){
		anim = true;
		}
		}


	// Update is called once per frame
	void Update () {

		if(!notwo){
		charflood C = CONC.GetComponent<charflood>();
		if (C.TWOplayers){
			// When the player mode flips and repassbul is set, pastime becomes 14 so a passive
			// element is placed again in the new layout.
			if(!two && repassbul){
				pastime = 14;
			}
			two = true;
		} else {
			if(two && repassbul){
				pastime = 14;
			}
			two = false;
		}
		}
	
		if(two){
			if(!NOnine){
			if(!playerDVA){
					transform.rotation = Quaternion.Euler(0f, 0f, 90f);
			} else {
					transform.rotation = Quaternion.Euler(0f, 0f, 270f);
			}
			}
		if(activanim){
			if(!anim){
				anim = true;
			}
		}
		if(!anim){
			if(!passive){
				if(!hide){
					if(!cananim){
						// Positions are Screen size divided by the divisors, with y measured down
						// from the top. Scale uses height for x and half the width for y, matching
						// the turned element.
						transform.position = new Vector3(Screen.width / TpW, Screen.height - Screen.height / TpH, 0f);
						transform.localScale = new Vector3(Screen.height / TsW, Screen.width / 2 / TsH, 1f);
					}
				} else {
					transform.position = new Vector3(-1000f, -1000f, 0f);
				}
			} else {
				if(pastime > 0){
					transform.position = new Vector3(Screen.width / TpW, Screen.height - Screen.height / TpH, 0f);
					transform.localScale = new Vector3(Screen.height / TsW, Screen.width / 2 / TsH, 1f); 
					pastime -= 1;
				}
			}
			} else {
				if(mod_start){
				// Starting values are copied only on the first frame of a forward run, while time
				// still equals maxtime, so time must begin at maxtime.
				if(time == maxtime){
					TpWp = TpW;
					TpHp = TpH;
					TsWp = TsW;
					TsHp = TsH;
				}
				if(time > 1){
				// Each frame removes 1/maxtime of the offset. For example, TpW 4, TpW1 2 and
				// maxtime 150 take away about 0.0133 per frame, so TpWp ends near 2.01 after 149
				// steps.
				TpWp -= TpW1 / maxtime;
				TpHp -= TpH1 / maxtime;
				TsWp -= TsW1 / maxtime;
				TsHp -= TsH1 / maxtime;
					transform.position = new Vector3(Screen.width / TpWp, Screen.height - Screen.height / TpHp, 0f);
					transform.localScale = new Vector3(Screen.height / TsWp, Screen.width / 2 / TsHp, 1f);
					time -= 1;
				} else {
					// With onway set, mod_start stays true, so every run restarts from the base
					// values instead of reversing.
					if(!onway){
					mod_start = false;
					}
					time = maxtime;
					anim = false;
				}} else {
					// The return run takes no snapshot. It adds the offset back to whatever values
					// the last forward run left.
					if(time > 1){
				TpWp += TpW1 / maxtime;
				TpHp += TpH1 / maxtime;
				TsWp += TsW1 / maxtime;
				TsHp += TsH1 / maxtime;
					transform.position = new Vector3(Screen.width / TpWp, Screen.height - Screen.height / TpHp, 0f);
					transform.localScale = new Vector3(Screen.height / TsWp, Screen.width / 2 / TsHp, 1f);
					time -= 1;
				} else {
					mod_start = true;
					time = maxtime;
					anim = false;
				}
				}
			}
	} else {
		
			if(!NOnine){
		if(!playerDVA){
			transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		} else {
			transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		}
			}
		
		if(activanim){
			if(!anim){
				anim = true;
			}
		}
		if(!anim){
			if(!passive){
				if(!hide){
					if(!cananim){
						// The one-player layout scales x by width and y by height, without the
						// half-width used for the turned layout.
						transform.position = new Vector3(Screen.width / pW, Screen.height - Screen.height / pH, 0f);
						transform.localScale = new Vector3(Screen.width / sW, Screen.height / sH, 1f);
					}
				} else {
					transform.position = new Vector3(-1000f, -1000f, 0f);
				}
			} else {
				if(pastime > 0){
					transform.position = new Vector3(Screen.width / pW, Screen.height - Screen.height / pH, 0f);
					transform.localScale = new Vector3(Screen.width / sW, Screen.height / sH, 1f); 
					pastime -= 1;
				}
			}
			} else {
				if(mod_start){
				if(time == maxtime){
					pWp = pW;
					pHp = pH;
					sWp = sW;
					sHp = sH;
				}
				if(time > 1){
				// This is the same stepwise tween as the two-player branch, applied to the
				// one-player divisors.
				pWp -= pW1 / maxtime;
				pHp -= pH1 / maxtime;
				sWp -= sW1 / maxtime;
				sHp -= sH1 / maxtime;
					transform.position = new Vector3(Screen.width / pWp, Screen.height - Screen.height / pHp, 0f);
					transform.localScale = new Vector3(Screen.width / sWp, Screen.height / sHp, 1f);
					time -= 1;
				} else {
					if(!onway){
					mod_start = false;
					}
					time = maxtime;
					anim = false;
				}} else {
					if(time > 1){
				pWp += pW1 / maxtime;
				pHp += pH1 / maxtime;
				sWp += sW1 / maxtime;
				sHp += sH1 / maxtime;
					transform.position = new Vector3(Screen.width / pWp, Screen.height - Screen.height / pHp, 0f);
					transform.localScale = new Vector3(Screen.width / sWp, Screen.height / sHp, 1f);
					time -= 1;
				} else {
					mod_start = true;
					time = maxtime;
					anim = false;
				}
				}
			}
	}
}
}
