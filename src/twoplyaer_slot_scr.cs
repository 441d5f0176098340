/*
 * Shows the class icon and level of the character assigned to mytar, and hides both while mytar is
 * null. Clicking empties the slot and sets recheck on the start_twop_modgame_scr.
 */
using UnityEngine;

public class twoplyaer_slot_scr : MonoBehaviour {

	public Transform two_payerboard;
	public Transform mytar;
	public Animator lvlanim;
	public GameObject lvlG;
	public Animator iconanim;
	public GameObject iconG;
	public bool animed;
	public Transform start2;
	void Start () {
	
	}
	
	void Update () {
		if (mytar != null) {
			// animed makes the icon and level set once per assignment; click clears it.
			if (animed == false) {
				PlayerControl playerscr = mytar.GetComponent<PlayerControl> ();
				#region icon&lvl
				iconG.SetActive (true);
				lvlG.SetActive (true);
				// All four icon bools are cleared first, so a class_name outside the four listed
				// leaves no icon shown.
				iconanim.SetBool ("squ", false);
				iconanim.SetBool ("arch", false);
				iconanim.SetBool ("wiz", false);
				iconanim.SetBool ("med", false);
				switch (playerscr.class_name) {
				case "squaier":
					iconanim.SetBool("squ",true);
					break;
				case "archer":
					iconanim.SetBool("arch",true);
					break;
				case "wizard":
					iconanim.SetBool("wiz",true);
					break;
				case "medic":
					iconanim.SetBool("med",true);	
					break;
				}
				lvlanim.SetInteger ("lvl", playerscr.lvl);
				#endregion
				animed = true;
			}
		} else {
			iconG.SetActive (false);
			lvlG.SetActive (false);
		}
	}
	public void click(){
		start_twop_modgame_scr starttwoscr = start2.GetComponent<start_twop_modgame_scr> ();
		starttwoscr.recheck = true;
		animed = false;
		mytar = null;
	}
}
