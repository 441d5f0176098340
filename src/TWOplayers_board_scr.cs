/*
 * Switches the screen between a two-player and a single-player layout every frame, driven only by
 * the public flag two. The two-player layout shows the vertical stick, joy2, haero2 and statcan2,
 * hides the single-player widgets and sets Scale_view.hide on chanhbut; false reverses all of
 * this.
 */
using UnityEngine;

public class TWOplayers_board_scr : MonoBehaviour {
	public GameObject vertical_stick;
	public GameObject chanhbut;
	public GameObject flagbut;
	public GameObject iconvizer;
	public GameObject resurs;
	public GameObject contrlm;
	public GameObject joy2;
	public GameObject haero2;
	public GameObject statcan2;
	public bool two;
	public GameObject ME;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(two){
			vertical_stick.SetActive(true);
			Scale_view mn = chanhbut.GetComponent<Scale_view>();
			mn.hide =true;
			flagbut.SetActive(false);
			iconvizer.SetActive(false);
			resurs.SetActive(false);
			contrlm.SetActive (false);
			joy2.SetActive (true);
			haero2.SetActive (true);
			statcan2.SetActive (true);
		}else{
			vertical_stick.SetActive(false);
			Scale_view mn = chanhbut.GetComponent<Scale_view>();
			mn.hide =false;
			flagbut.SetActive(true);
			iconvizer.SetActive(true);
			resurs.SetActive(true);
			contrlm.SetActive (true);
			joy2.SetActive (false);
			haero2.SetActive (false);
			statcan2.SetActive (false);
			// ME is only ever hidden here, and the two-player branch leaves it as it is.
			ME.SetActive(false);
		}
	}
}
