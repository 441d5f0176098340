/*
 * Scales this object's AudioSource by the percentage in charflood.voiseMAX: Start records the
 * original volume and applies it once, and with notonlystart set Update reapplies it each frame.
 */
using UnityEngine;

public class voivolum : MonoBehaviour {
	public Transform CONC;
	public bool notonlystart;
	float startvolume;
	// Use this for initialization
	void Start () {
	
		charflood gothis = CONC.GetComponent<charflood>();
		AudioSource ouraudio = GetComponent<AudioSource>();
		if(ouraudio==null){
			enabled=false;
			return;
			}
		startvolume = ouraudio.volume;
		if(gothis.voiseMAX!=0){
		ouraudio.volume = ouraudio.volume*(gothis.voiseMAX/100f);
			}
		else{
				ouraudio.volume = 0;
			}
		}
	
	// Update is called once per frame
	void Update () {
	if (notonlystart) {
			charflood gothis = CONC.GetComponent<charflood> ();
			AudioSource ouraudio = GetComponent<AudioSource> ();
						if (ouraudio == null) {
								enabled = false;
								return;
						}
						if (gothis.voiseMAX != 0) {
								// Scaling startvolume rather than the current volume keeps repeats
								// from compounding: 0.8 at 50 stays 0.4.
								ouraudio.volume = startvolume * (gothis.voiseMAX / 100f);
						} else {
								ouraudio.volume = 0;
						}
				}
		}
}
