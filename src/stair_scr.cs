/*
 * Moves a stair upward until it reaches Ystair, then shows the upper objects and hides the slot
 * and block zone. Its stair_slot_sc is kept occupied, and the A* graph is rescanned on arrival and
 * once more 24 frames later. When both dead flags are set it plays "destr". Once destroyit is set
 * it frees the slot, lowers the enemy count and destroys itself.
 */
using UnityEngine;

public class stair_scr : MonoBehaviour {


	public float speed1;
	public float speed2;
	public int numstair=1;
	/// <summary>
	/// Starting at 25 means no delayed scan happens until arrival resets this counter to 0.
	/// </summary>
	public int scanretime = 25;
	public bool onpoint;
	public bool dead1;
	public bool dead2;
	public bool destroyit;
	public GameObject Gthis;
	public bool pause1;
	public bool pause2;
	public Transform lays;
	public float Ystair;
	public GameObject UPG;
	public GameObject UPG2;
	public GameObject blockzone;
	public GameObject stairslot;
	public Transform stairslotT;
	public Transform exit;
	public Transform CONC;

	// Use this for initialization
	void Start () {

		stair_slot_sc stairs1 = stairslotT.GetComponent<stair_slot_sc> ();
		stairs1.zanyato = true;
	
	}
	// Update is called once per frame
	void Update () {

		// After a reset to 0 the counter climbs one per frame to 24. That frame rescans and moves
		// it to 25, where it stays idle.
		if (scanretime < 24) {
			scanretime ++;
		} 
		else if (scanretime >= 24 && scanretime <25) {
			AstarPath.active.Scan();
			scanretime ++;
		}
		else if (scanretime >= 25) {}




		if ((onpoint == false) && (pause1 == false) && (pause2 == false)) {
						// Moves speed1+speed2 per frame, not scaled by frame time.
						transform.Translate (new Vector3 (0, (speed1 + speed2), 0));

						stair_slot_sc slotstair = stairslotT.GetComponent<stair_slot_sc> ();
						slotstair.laztar = exit;

						if (this.transform.position.y >= Ystair) {
								onpoint = true;
						AstarPath.active.Scan();
						scanretime=0;
			}

		}

		// The animation plays once both flags are set; destroyit is expected to be set later, so
		// the teardown waits for it.
		if ((dead1 == true) && (dead2 == true)) {
				Animator MEa = GetComponent<Animator> ();
					MEa.SetBool ("destr", true);
			if (destroyit == true) {
				// Clearing onpoint keeps the arrival block below from hiding stairslot again on
				// this frame.
				onpoint = false;
				stairslot.SetActive (true);
				stair_slot_sc slot = stairslotT.GetComponent<stair_slot_sc> ();

				slot.zanyato = false;
				slot.onstair = false;
				slot.laztar=null;

				AstarPath.active.Scan();

				charflood flood = CONC.GetComponent<charflood> ();
				flood.Enemypopulation--;

				Destroy (Gthis);
			}
		}


		// Starts 0.2 below Ystair, so the layer change happens just before arrival.
		if (this.transform.position.y >= Ystair-0.2f) {

		layers layer = lays.GetComponent<layers> ();
		layer.layUP = 100;
		layer.DebagH = 99.548f;

		}

		if (onpoint == true) {
					stair_slot_sc slot = stairslotT.GetComponent<stair_slot_sc> ();
					slot.onstair = true;

					UPG.SetActive (true);
					UPG2.SetActive (true);
					stairslot.SetActive (false);
					blockzone.SetActive (false);
			}
	}


}
