/*
 * Shows or hides a hero's icon each frame from two charflood flags, and while it is shown mirrors
 * the hero's level and dead state into the icon animators.
 */
using UnityEngine;

public class char_icon_scr : MonoBehaviour {
	public Transform CONC;
	public Animator anim;
	public Animator animlvl;
	public GameObject animlvlG;
	public Transform user;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		charflood cons = CONC.GetComponent<charflood> ();
		if (cons.charcheng_true == true && cons.charicon_visible) {
			anim.SetBool ("see", true);
			anim.SetBool ("unsee", false);
			PlayerControl user_lvl = user.GetComponent<PlayerControl> ();
			animlvlG.SetActive (true);
			animlvl.SetInteger ("lvl", user_lvl.lvl);
			if (user_lvl.dead == true) {
				anim.SetBool ("dead", true);
			} else {
				anim.SetBool ("dead", false);
			}
		} else {
			// Hiding also resets dead and switches the level icon off.
			anim.SetBool ("see", false);
			anim.SetBool ("unsee", true);
			anim.SetBool ("dead", false);
			animlvlG.SetActive (false);
		}
	}
}
