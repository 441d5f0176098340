/*
 * Sets PlayerControl.unarrow while a Player- or Enemy-tagged collider is inside this 2D trigger,
 * and clears it on exit; such colliders must carry PlayerControl.
 */
using UnityEngine;

public class unarrow_zone_scr : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnTriggerEnter2D (Collider2D other){	
		if (other.tag == "Player" || other.tag == "Enemy") {
			PlayerControl pc = other.GetComponent<PlayerControl> ();
			pc.unarrow = true;
		}
	}
	void OnTriggerExit2D (Collider2D other){
		if (other.tag == "Player" || other.tag == "Enemy") {
			PlayerControl pc = other.GetComponent<PlayerControl> ();
			pc.unarrow = false;
		}
	}
}
