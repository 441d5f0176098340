/*
 * Toggles a character window and its button, both driven by animator bools, for whichever
 * character the Joy component on target points at. While the window is open, Update closes it once
 * that character is dead; while it is closed, Update mirrors the character's point flag into
 * "lavlap". tap swaps the open and close bools on both animators.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class charhar_op : MonoBehaviour {

	public bool open;


	
	public GameObject window;
	public Transform target;

	public Transform netarget;

	public Transform CONC;
	
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {

		if (open == true) {
			Joy j = target.GetComponent<Joy> ();
			netarget = j.target;
			PlayerControl personaldata = netarget.GetComponent<PlayerControl> ();

			if (personaldata.dead == true) {
				tap ();

			}



		} else {
			
			Animator anim = this.GetComponent<Animator> ();
			Joy j = target.GetComponent<Joy> ();
			netarget = j.target;

			PlayerControl personaldata = netarget.GetComponent<PlayerControl> ();

				if (personaldata.point == true) {
				
					anim.SetBool("lavlap", true);
				} else {
					anim.SetBool("lavlap", false);

				}


		}


	}
	public void tap(){
		Animator anim = this.GetComponent<Animator> (); 
		Animator animwin = window.GetComponent<Animator> () ;
		charflood charflood = CONC.GetComponent<charflood> ();
		changbutscript changbutscript = charflood.changbut.GetComponent<changbutscript> ();
		// Set on every tap, so both opening and closing run at double window speed.
		animwin.speed = 2f;
		if (open == true) {
			
			anim.SetBool ("close", true);
			anim.SetBool ("open", false);
			animwin.SetBool ("close", true);
			animwin.SetBool ("open", false);
			
			open = false;

		} else {


			// Opening needs remod nonzero and mod other than 1 on the changbut script; with remod
			// 0, a tap on a closed window does nothing.
			if (changbutscript.remod != 0) { 
				if (changbutscript.mod != 1) { 
				
					anim.SetBool ("close", false);
					anim.SetBool ("exclose", false);
					anim.SetBool ("open", true);
					animwin.SetBool ("close", false);
					animwin.SetBool ("open", true);


					open = true;
				}
			}
		}

	}
}
