/*
 * Once concstart is set, each Update sets start on CONC's charflood, deactivates ME, enables the
 * status canvas and unhides its Scale_view; nothing here clears concstart, so this repeats while
 * the component keeps updating.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class concstarter_scr : MonoBehaviour {

	public bool concstart;
	public Transform CONC;
	public GameObject ME;


	public bool gonedark;
	public Canvas status;
	public Transform statusique;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (concstart == true){
			charflood charflood = CONC.GetComponent<charflood>();
			charflood.start = true;
			ME.SetActive(false);

			status.enabled = true;
			Scale_view mystatal = statusique.GetComponent<Scale_view>();
			mystatal.hide = false;
		}
	}
}
