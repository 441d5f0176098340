/*
 * A trigger zone that moves a Player's or Enemy's gameobjscript target onto layer 12 while inside
 * it and back to layer 13 when it leaves. For enemies, both switches are skipped while
 * PlayerControl.outunstack is set.
 */
using UnityEngine;

public class anti_down_scr : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D (Collider2D other ){
		// Objects with any other tag are ignored, and Player and Enemy objects must carry
		// gameobjscript, and PlayerControl for enemies.
		if(other.tag == "Player"){
			gameobjscript gos = other.transform.GetComponent<gameobjscript>();
			GameObject targ = gos.target;
			targ.layer = 12;
		}else if(other.tag == "Enemy"){
			PlayerControl plc = other.transform.GetComponent<PlayerControl>();
			if(!plc.outunstack){
				gameobjscript gos = other.transform.GetComponent<gameobjscript>();
				GameObject targ = gos.target;
				targ.layer = 12;
			}
		}
	}
	void OnTriggerExit2D (Collider2D other ){
		if(other.tag == "Player"){
			gameobjscript gos = other.transform.GetComponent<gameobjscript>();
			GameObject targ = gos.target;
			targ.layer = 13;
		}else if(other.tag == "Enemy"){
			PlayerControl plc = other.transform.GetComponent<PlayerControl>();
			if(!plc.outunstack){
				gameobjscript gos = other.transform.GetComponent<gameobjscript>();
				GameObject targ = gos.target;
				targ.layer = 13;
			}
			// Clearing outunstack lets their next entry switch the layer.
			plc.outunstack = false;

		}
	}
}
