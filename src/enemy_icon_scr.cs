/*
 * Every 21 frames, shows or hides this object's SpriteRenderer to match charicon_visible on CONC's
 * charflood. A change can take up to 21 frames to appear.
 */
using UnityEngine;

public class enemy_icon_scr : MonoBehaviour {
	public Transform CONC;
	private int tencadr=20 ; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (tencadr > 0) {
			tencadr--;
		} 
		else {
			tencadr = 20;
			charflood CcharfloodSCR = CONC.GetComponent<charflood>();
			SpriteRenderer iconRenderer = this.GetComponent<SpriteRenderer> ();
			if (CcharfloodSCR.charicon_visible == false) {
				iconRenderer.enabled = false;
			} 
			else {
				iconRenderer.enabled = true;
			}
		}
	}
}
