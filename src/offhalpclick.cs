/*
 * Dismisses all help panels at once. click sets charflood.kill_halp on CONC, then destroys the
 * eleven help objects, ANOVERME and ME.
 */
using UnityEngine;

public class offhalpclick : MonoBehaviour {
	public Transform CONC;
	public GameObject GM_halp_sq;
	public GameObject GM_halp_med;
	public GameObject GM_halp_wiz;
	public GameObject GM_halp_arch;
	public GameObject GM_halp_buil;
	public GameObject GM_halp_lvl;
	public GameObject GM_halp_twop;
	public GameObject GM_halp_int;
	public GameObject GM_halp_con;
	public GameObject GM_halp_al;
	public GameObject GM_halp_sav;
	public GameObject ME;
	public GameObject ANOVERME;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void click () {
	charflood charfloodScript = CONC.GetComponent<charflood>();
	charfloodScript.kill_halp = true;
	Destroy(GM_halp_sq);
	Destroy(GM_halp_med);
	Destroy(GM_halp_wiz);
	Destroy(GM_halp_arch);
	Destroy(GM_halp_buil);
	Destroy(GM_halp_lvl);
	Destroy(GM_halp_twop);
	Destroy(GM_halp_int);
	Destroy(GM_halp_con);
	Destroy(GM_halp_al);
	Destroy(GM_halp_sav);
	Destroy(ANOVERME);
	// Destroy takes effect after the current frame, so destroying its own object last does not cut
	// the method short.
	Destroy(ME);
	}
}
