using UnityEngine;

public class voivolum : MonoBehaviour {
	public Transform CONC;
	public bool notonlystart;
	// Use this for initialization
	void Start () {
	
		charflood gothis = CONC.GetComponent<charflood>();
		AudioSource ouraudio = GetComponent<AudioSource>();
		if(ouraudio==null){
			enabled=false;
			return;
			}
		if(gothis.voiseMAX!=0){
		// voiseMAX / 100 is integer division when voiseMAX is an int, so this factor can only be
		// 0, 1 or more. For example, 50 gives 0 and 100 gives 1.
		ouraudio.volume = ouraudio.volume*(gothis.voiseMAX/100);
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
								// This multiplies the current volume rather than a stored base, so
								// each frame's result builds on the last frame's.
								ouraudio.volume = ouraudio.volume * (gothis.voiseMAX / 100);
						} else {
								ouraudio.volume = 0;
						}
				}
		}
}
