/*
 * Shows the shared charflood population against its unit cap in this Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class text_populdtion_scr : MonoBehaviour {
	public Text popT;
	public Transform CONC;
	
	void Start () {
		popT = GetComponent<Text> ();


	}
	
	
	void Update () {
		charflood floo = CONC.GetComponent<charflood> ();
		// Shows population over maxFREND_UNIT, for example "3/10".
		popT.text = floo.population+"/"+floo.maxFREND_UNIT;
	}
}
