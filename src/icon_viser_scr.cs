using UnityEngine;

public class icon_viser_scr : MonoBehaviour {

	public Transform CONC;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// This toggles the character icon visibility flag on the console.
	/// </summary>
	public void Click(){
		charflood charflco = CONC.GetComponent<charflood>();
		if(charflco.charicon_visible == true){
			charflco.charicon_visible = false;
		} else {
			charflco.charicon_visible = true;
		}
		}
}
