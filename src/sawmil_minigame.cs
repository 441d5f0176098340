/*
 * Opens a quarry board panel in one of two ways. Update reacts to the Onclick flag, and
 * OnTriggerStay2D reacts to an overlapping collider tagged "opengameer". Both paths give a
 * component on vederko its targets, activate quarryboard, hide the control and change-view
 * canvases and drive the board's Animator.
 */
using UnityEngine;

public class sawmil_minigame : MonoBehaviour {
	public bool Onclick;
	public bool openwindow;
	public bool clickabel = true;
	public Transform vederko;
	public Transform thisquarry;
	public GameObject quarryboard;
	public Canvas controlUI;
	public Canvas changeViewUI;

	public GameObject buildmode;
	public GameObject ME;

	public Transform CONC;
	public Transform refer;
	public Transform referP;
	public Transform neminant;
	private int pos;
	private bool close;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Both flags must be true, so clickabel can block the panel even when Onclick is set.
		if ((clickabel == true) && (Onclick == true)){

			vederko_script use = vederko.GetComponent<vederko_script>();
			use.nominant=thisquarry;

			quarryboard.SetActive(true);

			controlUI.enabled = false;
			changeViewUI.enabled = false;

			Animator quarryboarda = quarryboard.GetComponent<Animator> ();
				quarryboarda.SetBool ("close", false);
				quarryboarda.SetBool ("open", true);
			// Clearing Onclick makes one click open the panel once, not on every frame.
			Onclick = false;
		}
	}


	void OnTriggerStay2D (Collider2D other)
	{
		// This runs on every physics step while the collider overlaps, so the setup below repeats
		// until adishinBON stops being 0.
		if (other.tag=="opengameer") {
			refer = other.transform;
			melescriptP refscr = refer.GetComponent<melescriptP> ();
			referP = refscr.user;
			PlayerControl refers = referP.GetComponent<PlayerControl> ();

			if (refers.adishinBON == 0) {
				german_scr use = vederko.GetComponent<german_scr> ();
				use.nominant = refscr.user;
				use.neminant = neminant;

				quarryboard.SetActive (true);

				controlUI.enabled = false;
				changeViewUI.enabled = false;

				Animator quarryboarda = quarryboard.GetComponent<Animator> ();
				quarryboarda.SetBool ("close", false);

			}
			// The reference is only needed inside this call, so it is dropped at the end.
			refer = null;
		}
	}
}
