/*
 * Runs a heart minigame whose result sets the hp of the nominant character. readygo's GO flag
 * starts a round, and its closethisbuullshit flag resets the three hearts, the meter and the
 * class-specific reward picture. While DOIT holds, the hearts' realhp feeds the meter until all
 * three are lost or heart_timer runs out; then hp is set and closegamescript on Tnagrade is marked
 * closed.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class crovatina_scr : MonoBehaviour {

	public Transform T1;
	public Transform T2 ;
	public Transform T3 ;
	public Transform HT ;
	
	public int rnd;
	public float animspeed;
	public bool DOIT;
	public bool END;

	public GameObject nagrade;
	private Text nagradeT;

	public Transform redygo ;

	public GameObject awsometrG;
	public Transform awsometr;

	public int awsomepos;

	public Transform nominant;
	public Transform neminant;
	public int random;
	public int Trnd = 100;

	public int chekmetr;
	public GameObject nagradepic;

	public Transform Tnagrade;

	public float refHP;

	public float awsomeREPOS;
	// Use this for initialization
	void Start () {
	
		nagradeT = nagrade.GetComponent<Text> ();

	}
	
	// Update is called once per frame
	void Update () {

		heart_scr heart1 = T1.GetComponent<heart_scr> ();

		heart_scr heart2 = T2.GetComponent<heart_scr> ();

		heart_scr heart3 = T3.GetComponent<heart_scr> ();

		PlayerControl personaldata = nominant.GetComponent<PlayerControl> ();
		readygo_sc readygo = redygo.GetComponent<readygo_sc> ();

	
	
		// Checked before the reset below, so if both flags hold in one frame, the reset still runs
		// after the round starts.
		if (readygo.GO == true) {
				DOIT = true;
				awsometrG.SetActive (true);
				END = false;
				heart_timer heart_timer = HT.GetComponent<heart_timer> ();
				heart_timer.animspeed = 1f;
				
		}




		 if (readygo.closethisbuullshit == true ) {
			awsometrG.transform.localScale = new Vector2 (0, 0.15f);

			// Integer Range excludes 6, so each heart gets 3, 4 or 5.
			heart1.hpran = UnityEngine.Random.Range(3, 6);
			heart2.hpran = UnityEngine.Random.Range(3, 6);
			heart3.hpran = UnityEngine.Random.Range(3, 6);

			heart1.lose = false;
			heart2.lose = false;
			heart3.lose = false;

			heart1.clicked = 0;
			heart2.clicked = 0;
			heart3.clicked = 0;



			heart1.hp = 0;
			heart2.hp = 0;
			heart3.hp = 0;

			heart1.realhp = 0;
			heart2.realhp = 0;
			heart3.realhp = 0;
			awsomepos =0;
			END = false;


				gameinf_hpmetr gi = awsometr.GetComponent<gameinf_hpmetr> ();
			gi.hp = 0f;
			nagrade.SetActive (false);
				Animator animnag = nagradepic.GetComponent<Animator>();
			
			animnag.SetBool ("squaier", false);
			animnag.SetBool ("wizard", false);
			animnag.SetBool ("archer", false);
			animnag.SetBool ("medic", false);



			switch (personaldata.class_name) {

						case "squaier":
							
							animnag.SetBool ("squaier", true);

							break;

						case "wizard":

							animnag.SetBool ("wizard", true);

							break;

						case "archer":

							animnag.SetBool ("archer", true);

							break;

						case "medic":

							animnag.SetBool ("medic", true);

							break;
						}




				

			}

				if (DOIT == true) {

						gameinf_hpmetr gi = awsometr.GetComponent<gameinf_hpmetr> ();
						// The meter shows the sum before penalties: realhp 40, 30 and 50 shows
						// 120.
						refHP = heart1.realhp + heart2.realhp + heart3.realhp;
						gi.hp = refHP;

						gi.hpMAX = personaldata.hpMAX;
						heart_timer heart_timer = HT.GetComponent<heart_timer> ();

						// Each lost heart costs 100; with the example above and heart2 lost, refHP
						// drops to 20, and it can go negative.
						if (heart1.lose == true) {	
								refHP = refHP - 100f;
						}
						if (heart2.lose == true) {	
								refHP = refHP - 100f;
						}
						if (heart3.lose == true) {	
								refHP = refHP - 100f;
						}

						// && binds tighter than ||, so the round ends when all three hearts are
						// lost or the timer reaches 0, either one alone.
						if (heart1.lose == true && heart2.lose == true && heart3.lose == true || heart_timer.time <= 0) {
						
								DOIT = false;
								END = true;


						// The character's hp is replaced by refHP, and the reward text shows that
						// value.
						personaldata.hp = refHP;

						heart_timer.animspeed = 0f;



						nagrade.SetActive (true);

						closegamescript gameover = Tnagrade.GetComponent<closegamescript>();

						// Once close is also set there, that component re-enables the control
						// canvases.
						gameover.closed = true;
						DOIT = false;
						nagradeT.text = "+" + personaldata.hp + "hp";
				}



				}



	}
}
