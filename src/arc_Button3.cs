/*
 * Runs the archer's arrow-rain skill for whichever unit the Joy on target currently points at.
 * skill() starts the cast: it slows and stops the unit, disables s2 and s3, raises the directional
 * aim bool and spends 50 mp. Update arms loaded on special, fires one fan of arrows on special2,
 * and on STAP_ME restores the unit and plays the matching 1* animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class arc_Button3 : MonoBehaviour {
	public string gg;
	public float dalnostpolyota= 170f;
	public Sprite rend;
	public int one;
	public bool animNOW = false;
	public Transform target;
	public Transform netarget;
	public Button skillB;
	public GameObject chr;
	public Transform CONC;
	public float speed_fly = 0.06f;
	public Transform s1;
	// Use this for initialization

	void Start () {
	}
	
	// Update is called once per frame

	void Update () {
		// The unit is looked up again every frame, so retargeting the joystick retargets the
		// skill; skill() relies on netarget having been set by an earlier Update.
		Joy a = target.GetComponent<Joy> ();
		netarget = a.target;
		PlayerControl pl = netarget.GetComponent<PlayerControl> ();
		gg = pl.class_name;
		gameobjscript goss = netarget.GetComponent<gameobjscript> ();
		chr = goss.target;
		Animator ANI = chr.GetComponent<Animator> ();
		if (gg == "archer") {
			// The loop runs arrowrainNOW from 1 up to MAX inclusive, so sk3up 0 gives 3 arrows and
			// sk3up 1 gives 5.
			arrowrainMAX = 3f+pl.sk3up*2;

			if (pl.special == true) {

				loaded = true;
		   	}

			// Coming after the special check, this makes a volley need USEsk3 still set in the
			// same frame as special2.
			if (pl.USEsk3 == false) {
				loaded = false;
			} else {
				ANI.SetBool ("uDown", false);
				ANI.SetBool ("uUp", false);
				ANI.SetBool ("uLeft", false);
				ANI.SetBool ("uRight", false);
			}

			if (pl.special2 == true) {
				if (loaded == true) {
					STAP_HIM = true;
					// Each pass takes one arrow from the first stock that is not empty, in the
					// order poison, fire, plain; if every stock is empty, nothing spawns but the
					// counter still advances.
					while (arrowrainNOW <= arrowrainMAX) {
						AIarcher1 aa = netarget.GetComponent<AIarcher1> ();
						if (aa.poison_arrow_X > 0) {
							GameObject newcircle = Instantiate (Attakuyashaya_zona_poison, new Vector3 (-100f, -100f, 0f), Quaternion.identity) as GameObject;
							newcircle.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
							EBANY_UNTY = newcircle;
							// This spreads the arrows over a half-circle in steps of 180/(MAX+1),
							// shifted by the facing. With MAX 3 and napr 2, arrow 1 gets 45-90 =
							// -45 degrees and arrow 3 gets 135-90 = 45.
							EBANY_UNTY.transform.rotation = Quaternion.Euler (0, 0, (180 / (arrowrainMAX + 1)) * arrowrainNOW - ((pl.napr - 1) * 90f));
							arrowFLY poisn = EBANY_UNTY.GetComponent<arrowFLY> ();
							poisn.speed_fly = pl.speed_fly;
							dalnostpolyota = pl.dalnostpolyota;
							poisn.dalnostpolyota = dalnostpolyota;
							poisn.angle = (180 / (arrowrainMAX + 1)) * arrowrainNOW - ((pl.napr - 1) * 90);
							poisn.attarr.GetComponent<melescriptP> ().user = netarget;
							aa.poison_arrow_X--;
						} else if (aa.fire_arrow_X > 0) {
							GameObject newcircle = Instantiate (Attakuyashaya_zona_fire, new Vector3 (-100f, -100f, 0f), Quaternion.identity) as GameObject;
							newcircle.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
							EBANY_UNTY = newcircle;
							EBANY_UNTY.transform.rotation = Quaternion.Euler (0, 0, (180 / (arrowrainMAX + 1)) * arrowrainNOW - ((pl.napr - 1) * 90f));
							arrowFLY fire = EBANY_UNTY.GetComponent<arrowFLY> ();
							fire.speed_fly = pl.speed_fly;
							dalnostpolyota = pl.dalnostpolyota;
							fire.dalnostpolyota = dalnostpolyota;
							fire.angle = (180 / (arrowrainMAX + 1)) * arrowrainNOW - ((pl.napr - 1) * 90);
							fire.attarr.GetComponent<melescriptP> ().user = netarget;
							aa.fire_arrow_X--;
						} else if (aa.simpl_arrow_X > 0) {
							GameObject newcircle = Instantiate (Attakuyashaya_zona, new Vector3 (-100f, -100f, 0f), Quaternion.identity) as GameObject;
							newcircle.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
							EBANY_UNTY = newcircle;
							EBANY_UNTY.transform.rotation = Quaternion.Euler (0, 0, (180 / (arrowrainMAX + 1)) * arrowrainNOW - ((pl.napr - 1) * 90f));
							arrowFLY simpl = EBANY_UNTY.GetComponent<arrowFLY> ();
							simpl.speed_fly = pl.speed_fly;
							dalnostpolyota = pl.dalnostpolyota;
							simpl.dalnostpolyota = dalnostpolyota;
							simpl.angle = (180 / (arrowrainMAX + 1)) * arrowrainNOW - ((pl.napr - 1) * 90);
							simpl.attarr.GetComponent<melescriptP> ().user = netarget;
							aa.simpl_arrow_X--;
						}
						arrowrainNOW++;
					}
					// arrowrainNOW is left past MAX here, so any later volley stays empty until
					// the STAP_ME branch resets it to 1.
					loaded = false;
				}
			}
			// STAP_HIM marks a fired volley, so this cleanup runs only once per cast.
			if (pl.STAP_ME == true && STAP_HIM == true) {
				STAP_HIM = false;
				ANI.SetBool ("uDown", false);
				ANI.SetBool ("uUp", false);
				ANI.SetBool ("uLeft", false);
				ANI.SetBool ("uRight", false);
				pl.SKAZHI_SPIDU_STOP = 0;
				ANI.speed = 1;
				pl.STOP = 0;
				arrowrainNOW = 1;
				switch (pl.napr) {
				case 1:
					ANI.SetBool ("1Up", true);
					break;
				case 2:
					ANI.SetBool ("1Right", true);
					break;
				case 3:
					ANI.SetBool ("1Down", true);
					break;
				case 4:
					ANI.SetBool ("1Left", true);
					break;
				}
			} else {
			}
		}
	}

	public float arrowrainMAX = 3f;
	public float arrowrainNOW = 1f;
	public bool loaded;	
	public void skill(){
		PlayerControl pl = netarget.GetComponent<PlayerControl> ();
		gameobjscript goss = netarget.GetComponent<gameobjscript> ();
		chr = goss.target;
		Animator ANI = chr.GetComponent<Animator> ();
		// These freezes are undone in Update's STAP_ME branch, which sets STOP and
		// SKAZHI_SPIDU_STOP back to 0 and the animator speed back to 1.
		pl.SKAZHI_SPIDU_STOP = 1;
		ANI.speed = 0.5f;
		pl.STOP = 1;
		s3.enabled = false;
		s2.enabled = false;
		ANI.SetBool ("Right", false);
		ANI.SetBool ("Left", false);
		ANI.SetBool ("Up", false);
		ANI.SetBool ("Down", false);
		switch (pl.napr) {
		case 1:
			ANI.SetBool ("uUp", true);
			break;
		case 2:
			ANI.SetBool ("uRight", true);
			break;
		case 3:
			ANI.SetBool ("uDown", true);
			break;
		case 4:
			ANI.SetBool ("uLeft", true);
			break;
		} 
		pl.mp = pl.mp - 50;
	}
	public Button s2;
	public Button s3;
	public GameObject EBANY_UNTY;
	public bool STAP_HIM ;
	public GameObject Attakuyashaya_zona;
	public GameObject Attakuyashaya_zona_fire;
	public GameObject Attakuyashaya_zona_poison;
}
