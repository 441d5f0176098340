/*
 * Runs one unit's animation state machine each frame from the PlayerControl component on the same
 * object. EventID selects the state: 0 is idle or an AI decision, 1 to 3 are attack or skill
 * actions, 4 is entered when hp falls to 0 or below, 5 follows pc.haveadamage, and 6 follows
 * pc.keepdown and slides the unit backward. Each state sets Animator bools named by an action
 * prefix plus a direction taken from pc.napr. PlayerControl flags carry the shared state: STOP and
 * SKAZHI_SPIDU_STOP hold the unit while an action plays, and STAP_ME is the signal on which states
 * return to 0. Speed bonuses come from the charflood component on CONC.
 */
using UnityEngine;

public class AIsquaier1 : MonoBehaviour {


	/// <summary>
	/// Gate for the one-time bool clearing in states 4, 5 and 6. Those states clear the flag after
	/// wiping their bools. It comes back true when one of them sets a direction animation, in state
	/// 0, or from the countdown at the top of Update.
	/// </summary>
	public bool SUPER_FPS_SAVER = true;
	/// <summary>
	/// Current state code. It is public, so it can be set from outside this class; state 1 is only
	/// reached that way, since nothing in this class assigns 1.
	/// </summary>
	public int EventID;
	public Transform Etarget;
	private bool circle=true;
	/// <summary>
	/// Roll from Random.Range(-20, 12), an integer from -20 to 11. A 0 (1 chance in 32) tries skill
	/// 3, and 2 to 11 (10 in 32) try the directional skill.
	/// </summary>
	public int   randomN;
	private bool stackdeb;
	/// <summary>
	/// Marks that state 6 has already made its first step and set its f bool. It is cleared when
	/// state 6 ends, or in state 0 while pc.jastwalk is set.
	/// </summary>
	public bool animirooyoos;
	/// <summary>
	/// Strength of the state 6 slide. Each step moves overPOW/100 units, so overPOW 10 gives 0.1
	/// per step and 1.6 over the 16 steps.
	/// </summary>
	public float overPOW;
	/// <summary>
	/// Count of extra skill 3 passes already started. It is compared with pc.sk3up in state 3 and
	/// reset to 0 on any frame where pc.USEsk3 is false.
	/// </summary>
	public int   ultSTAGE;
	/// <summary>
	/// Set once the state 6 slide has used all its steps. State 6 ends only when this flag and
	/// pc.STAP_ME are both set.
	/// </summary>
	public bool  STAP_HIM;
	/// <summary>
	/// Step counter for the state 6 slide after its first frame; it counts up to 15.
	/// </summary>
	public int   posT;
	public Transform target;
	public Transform netarget;
	public Transform CONC;
		/// <summary>
		/// Copy of pc.class_name, refreshed on each frame that state 2 runs.
		/// </summary>
		public  string gg;
		public Sprite rend;
	/// <summary>
	/// Frames left before SUPER_FPS_SAVER is forced back to true. It starts at 0, so the first time
	/// the flag is cleared it returns on the next frame; after that it counts down from 140.
	/// </summary>
	private int fps_saver_countdown;

	public int animstartedleha;
	public GameObject chr;
	public bool PREattzoneactive;
	public bool attzoneactive;
	private PlayerControl pc;
	


	// Use this for initialization
	void Start () {
	


	}
	void Update () {
		// Counts only while the flag is false. From 140 it reaches 0 after 140 frames, and the
		// following frame restores the flag and reloads 140. So a state that leaves the flag false
		// still gets its clearing block run again about every 141 frames.
		if (!SUPER_FPS_SAVER)
		{
			if (fps_saver_countdown > 0)
			{
				fps_saver_countdown--;
			}else
			{
				fps_saver_countdown = 140;
					SUPER_FPS_SAVER = true;
			}
		}

		Animator       anim = GetComponent<Animator > ();//локальные определения компонентов
		PlayerControl pc   = GetComponent<PlayerControl> ();
		// CONC must be assigned and carry a charflood component. Its allsquaer_att_speed and
		// allsquaer_speed bonuses feed the two speed formulas below.
		charflood flood = CONC.GetComponent<charflood>();

		// Animation speed is only recomputed while SKAZHI_SPIDU_STOP is 1, and otherwise keeps its
		// last value. With agi, attakspeed and the flood bonus all zero, the animator plays at
		// speed 1.
		if (pc.SKAZHI_SPIDU_STOP == 1) {
		anim.speed = 1+pc.agi/100+pc.attakspeed+flood.allsquaer_att_speed;
		}

		if (pc.USEsk3 == false) {
			ultSTAGE = 0;
		}

		// For a player-controlled unit, a return to pc.jastwalk cancels states 1 to 3 at once and
		// shows the idle pose facing pc.napr (1 up, 2 right, 3 down, 4 left). States 4 to 6 are
		// not cut short this way.
		if ((pc.incontrol) && (EventID < 4) && (EventID!=0) && (pc.jastwalk))  {
			
			EventID = 0;
			switch (pc.napr) {
			case 1:
				anim.SetBool ("1Up", true);
				break;
			case 2:
				anim.SetBool ("1Right", true);
				break;
			case 3:
				anim.SetBool ("1Down", true);
				break;
			case 4:
				anim.SetBool ("1Left", true);
				break;
			}	

		}

		// While any idle-facing bool is still set, the state is held at 0, and any other state set
		// meanwhile is reset on the next frame. State 0 clears those bools only when pc.jastwalk
		// is set and pc.STAP_ME is not.
		if ((anim.GetBool("1Up")==true)||(anim.GetBool("1Down")==true)||(anim.GetBool("1Left")==true)||(anim.GetBool("1Right")==true)) {
			EventID = 0;
		}

		// This runs after that and before the switch on every frame, so a unit with no hp is
		// pulled back into state 4 even after state 4 has set EventID to 0.
		if (pc.hp <= 0) {
			EventID = 4;
			pc.dead = true;
		}

			// Using skill 1 or 3 slows movement to 1 + agi/40. Otherwise the speed is a base of 3
			// plus the PlayerControl and charflood bonuses.
			if (pc.USEsk1 == true || pc.USEsk3 == true) {
				pc.playerSpeed = 1 + pc.agi/40;
			} else {
				pc.playerSpeed = 3 + pc.playerspeed_up+flood.allsquaer_speed;
			}
		gameobjscript es = GetComponent<gameobjscript> ();
		EnemyAI ea = GetComponent<EnemyAI> ();

		if ((EventID != 1) && (stackdeb==true)) {
			anim.SetBool ("dRight", false);
			anim.SetBool ("dLeft", false);
			anim.SetBool ("dUp", false);
			anim.SetBool ("dDown", false);

		}

		// A case that ends an action sets the idle bool for pc.napr and EventID 0. A new EventID
		// set inside a case takes effect only on the next frame, because the rest of that case
		// still runs.
		switch(EventID) {
		case 0:
			// Re-arming the flag here means states 4 to 6 wipe their bools again the next time
			// they are entered.
			SUPER_FPS_SAVER = true;
			if ((pc.jastwalk) && (pc.STAP_ME == false)) {
				
				
				anim.SetBool ("1Right", false);
				anim.SetBool ("1Left", false);
				anim.SetBool ("1Up", false);
				anim.SetBool ("1Down", false);
				
			}

			if (pc.jastwalk == true) {
				animirooyoos = false;
			} else {
			}


			// The AI branch runs only when the unit is not player-controlled. Its position checks
			// use the target of the EnemyAI component on the same object.
			if (pc.incontrol == false) {
			
				randomN = Random.Range (-20, 12);

				if (pc.jastwalk == true) {
					pc.STOP = 0;
				}

				STAP_HIM = false;

				Etarget = ea.target;

				anim.SetBool ("fDown", false);
				anim.SetBool ("fUp", false);
				anim.SetBool ("fLeft", false);
				anim.SetBool ("fRight", false);


				// Skill 3 needs more than 50 mp and the unit within 0.36 of the target on both
				// axes.
				if(randomN==0){

				if (pc.mp > 50 && pc.sk3up >= 0f) {
					if ((transform.position.x > (Etarget.position.x - 0.36f)) && (transform.position.x < (Etarget.position.x + 0.36f))) {
						if ((transform.position.y < (Etarget.position.y + 0.36f)) && (transform.position.y > (Etarget.position.y - 0.36f))) {
							if (pc.jastwalk == true) {

								anim.SetBool ("Right", false);
								anim.SetBool ("Left", false);
								anim.SetBool ("Up", false);
								anim.SetBool ("Down", false);
								anim.SetBool ("skill3", true);
								pc.STOP = 1;
								EventID = 3;
							}
						}
					}
				}
				}

					// The four boxes below do not overlap, so at most one fires. Each is a strip
					// 0.1 to 0.36 from the target along one axis and within 0.1 on the other, and
					// the chosen s bool and pc.napr face the target. Example: an offset of (0,
					// -0.2) lies below the target, so sUp and napr 1 are set.
					if (randomN>1) {
					if (pc.mp > 20) {

						if ((transform.position.x > (Etarget.position.x - 0.1f)) && (transform.position.x < (Etarget.position.x + 0.1f))) {
							if ((transform.position.y > (Etarget.position.y - 0.36f)) && (transform.position.y < (Etarget.position.y - 0.1f))) {
								if (pc.jastwalk == true) {

									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									anim.SetBool ("sUp", true);
									pc.SKAZHI_SPIDU_STOP = 1;
									pc.napr = 1;
									EventID = 2;
								}
							}
						}
						if ((transform.position.x > (Etarget.position.x - 0.1f)) && (transform.position.x < (Etarget.position.x + 0.1f))) {
							if ((transform.position.y < (Etarget.position.y + 0.36f)) && (transform.position.y > (Etarget.position.y + 0.1f))) {
								if (pc.jastwalk == true) {

									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									anim.SetBool ("sDown", true);
									pc.napr = 3;
									pc.SKAZHI_SPIDU_STOP = 1;	
									EventID = 2;
								}
							}
						}
						if ((transform.position.x > (Etarget.position.x + 0.1f)) && (transform.position.x < (Etarget.position.x + 0.36f))) {
							if ((transform.position.y < (Etarget.position.y + 0.1f)) && (transform.position.y > (Etarget.position.y - 0.1f))) {
								if (pc.jastwalk == true) {

									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									anim.SetBool ("sLeft", true);
									pc.napr = 4;
									pc.SKAZHI_SPIDU_STOP = 1;
									EventID = 2;
								}
							}
						}
						if ((transform.position.x > (Etarget.position.x - 0.36f)) && (transform.position.x < (Etarget.position.x - 0.1f))) {
							if ((transform.position.y < (Etarget.position.y + 0.1f)) && (transform.position.y > (Etarget.position.y - 0.1f))) {
								if (pc.jastwalk == true) {

									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									anim.SetBool ("sRight", true);
									pc.napr = 2;
									pc.SKAZHI_SPIDU_STOP = 1;
									EventID = 2;
								}
							}
						}
					}
				}
			}


			break;
		case 1:
			// keepdown is checked after haveadamage, so it wins when both are set. The rest of
			// this case still runs this frame.
			if (pc.haveadamage==true) {
				EventID=5;
			}
			if (pc.keepdown == true) {
				EventID = 6;
			}

			

				// Holds the unit and moves it by pc.ANIMOV_X and pc.ANIMOV_Y on every frame of
				// this state.
				pc.STOP = 1;
				pc.SKAZHI_SPIDU_STOP = 1;
				transform.Translate (pc.ANIMOV_X, pc.ANIMOV_Y, 0);

			// While skill 2 is in use, the d bools are kept cleared instead of set.
			if (pc.USEsk2 == true) {
				anim.SetBool ("dRight", false);
				anim.SetBool ("dLeft", false);
				anim.SetBool ("dUp", false);
				anim.SetBool ("dDown", false);
			}
			else {
				switch (pc.napr) {
				case 1:
					anim.SetBool ("dUp", true);
					break;
				case 2:
					anim.SetBool ("dRight", true);
					break;
				case 3:
					anim.SetBool ("dDown", true);
					break;
				case 4:
					anim.SetBool ("dLeft", true);
					break;
				}
			}
			anim.SetBool ("Right", false);
			anim.SetBool ("Left", false);
			anim.SetBool ("Up", false);
			anim.SetBool ("Down", false);

			// End of the action: releases both holds and returns to idle facing pc.napr.
			if (pc.STAP_ME == true) {
				anim.SetBool ("dDown", false);
				anim.SetBool ("dUp", false);
				anim.SetBool ("dLeft", false);
				anim.SetBool ("dRight", false);
				pc.SKAZHI_SPIDU_STOP = 0;
				pc.STOP = 0;
				transform.Translate (0, 0, 0);
				switch (pc.napr) {
				case 1:
					anim.SetBool ("1Up", true);
			
					break;
				case 2:
					anim.SetBool ("1Right", true);
					break;
				case 3:
					anim.SetBool ("1Down", true);
					break;
				case 4:
					anim.SetBool ("1Left", true);
					break;
				}
				EventID = 0;
			}
			break;

		case 2:
			// Same interrupt order as state 1.
			if (pc.haveadamage==true) {
				EventID=5;
			}
			if (pc.keepdown == true) {
				EventID = 6;
			}
			// While skill 1 is in use, the s bools are kept off.
			if (pc.USEsk1 == true) {
				anim.SetBool ("sDown", false);
				anim.SetBool ("sUp", false);
				anim.SetBool ("sLeft", false);
				anim.SetBool ("sRight", false);
			} 

			if (pc.STAP_ME == true) {
				anim.SetBool ("sDown", false);
				anim.SetBool ("sUp", false);
				anim.SetBool ("sLeft", false);
				anim.SetBool ("sRight", false);
				pc.SKAZHI_SPIDU_STOP = 0;
				// The 20 mp is paid when the animation ends, matching the more-than-20 check in
				// state 0.
				pc.mp = pc.mp - 20;
				switch (pc.napr) {
				case 1:
					anim.SetBool ("1Up", true);
					break;
				case 2:
					anim.SetBool ("1Right", true);
					break;
				case 3:
					anim.SetBool ("1Down", true);
					break;
				case 4:
					anim.SetBool ("1Left", true);
					break;
				}
				EventID = 0;
				pc.STOP = 0;
			}
				gg = pc.class_name;
			break;
		case 3:
				if (pc.haveadamage==true) {
					EventID=5;
				}
				if (pc.keepdown == true) {
					EventID = 6;
				}
			  

				
			// skill3 is cleared each frame, so the next pass is only started by the block below.
			// From the second pass on, the unit moves pc.ANIMOV_X per frame along pc.napr.
			if (pc.USEsk3 == true) {
				anim.SetBool ("skill3", false);
				if (ultSTAGE >= 1) {
					switch (pc.napr) {
					case 1:
						pc.transform.Translate (0, pc.ANIMOV_X, 0);
						break;
					case 2:
						pc.transform.Translate (pc.ANIMOV_X, 0, 0);
						break;
					case 3:
						pc.transform.Translate (0, -pc.ANIMOV_X, 0);
						break;

					case 4:
						pc.transform.Translate (-pc.ANIMOV_X, 0, 0);
						break;
					}
				}

			}
			anim.SetBool ("Right", false);
			anim.SetBool ("Left", false);
			anim.SetBool ("Up", false);
			anim.SetBool ("Down", false);
			pc.SKAZHI_SPIDU_STOP = 1;
			pc.STOP = 1;
				chr = es.target;
			if ((pc.STAP_ME == true) && (pc.USEsk3==true)) {
				
				// Each frame with both flags set either starts another pass or ends the skill.
				// Example: with sk3up 2, ultSTAGE goes from 0 to 1, then from 1 to 2, and the
				// third such frame ends the skill and takes 50 mp.
				if (ultSTAGE !=pc.sk3up) {
					anim.SetBool ("skill3", true);
					pc.SKAZHI_SPIDU_STOP = 1;
					ultSTAGE = ultSTAGE + 1;

				} else {

					anim.SetBool ("skill3", false);
					pc.SKAZHI_SPIDU_STOP = 0;
				switch (pc.napr) {
				case 1:
					anim.SetBool ("1Up", true);
					break;
				case 2:
					anim.SetBool ("1Right", true);
					break;
				case 3:
					anim.SetBool ("1Down", true);
					break;
				case 4:
					anim.SetBool ("1Left", true);
					break;
				}
				pc.mp = pc.mp-50;

					EventID = 0;
				}
			}

			break;
		case 5:
			pc.SKAZHI_SPIDU_STOP = 1;
			pc.STOP = 1;
			// Clears every action bool once on entry, while the flag is true, so the hit animation
			// starts from a clean Animator.
			if (SUPER_FPS_SAVER==true)
            {

                SUPER_FPS_SAVER = false;
                
                anim.SetBool ("hRight", false);
				anim.SetBool ("hLeft", false);
				anim.SetBool ("hUp", false);
				anim.SetBool ("hDown", false);

				anim.SetBool ("Right", false);
				anim.SetBool ("Left", false);
				anim.SetBool ("Up", false);
				anim.SetBool ("Down", false);
				anim.SetBool ("sRight", false);
				anim.SetBool ("sLeft", false);
				anim.SetBool ("sUp", false);
				anim.SetBool ("sDown", false);
				anim.SetBool ("dRight", false);
				anim.SetBool ("dLeft", false);
				anim.SetBool ("dUp", false);
				anim.SetBool ("dDown", false);
				anim.SetBool ("skill3", false);

			}
			transform.Translate (pc.ANIMOV_X, pc.ANIMOV_Y, 0);

			// While pc.haveadamage stays set, no h bool is set and the flag stays false. Once it
			// clears, the h bool for pc.napr is set and the flag is re-armed, so on later frames
			// the block above clears the bool and this sets it again.
			if (pc.haveadamage==false) {

				switch (pc.napr) {
				case 1:
					anim.SetBool ("hUp", true);
                        SUPER_FPS_SAVER = true;
                        break;
				case 2:
					anim.SetBool ("hRight", true);
                        SUPER_FPS_SAVER = true;
                        break;
				case 3:
					anim.SetBool ("hDown", true);
                        SUPER_FPS_SAVER = true;
                        break;
				case 4:
					anim.SetBool ("hLeft", true);
                        SUPER_FPS_SAVER = true;
                        break;
				}
			}
			// End of the hit: releases both holds and returns to idle facing pc.napr.
			if (pc.STAP_ME == true) {
				anim.SetBool ("hDown", false);
				anim.SetBool ("hUp", false);
				anim.SetBool ("hLeft", false);
				anim.SetBool ("hRight", false);
				pc.SKAZHI_SPIDU_STOP = 0;
				pc.STOP = 0;
				switch (pc.napr) {
				case 1:
					anim.SetBool ("1Up", true);
					break;
				case 2:
					anim.SetBool ("1Right", true);
					break;
				case 3:
					anim.SetBool ("1Down", true);
					break;
				case 4:
					anim.SetBool ("1Left", true);
					break;
				}
				EventID=0;

			}

			break;

		case 6:
			pc.SKAZHI_SPIDU_STOP = 1;
			pc.STOP = 1;
			// Same one-time clearing as state 5, also covering the f bools.
			if (SUPER_FPS_SAVER==true)
            {

                SUPER_FPS_SAVER = false;
                
                anim.SetBool ("fRight", false);
				anim.SetBool ("fLeft", false);
				anim.SetBool ("fUp", false);
				anim.SetBool ("fDown", false);

				anim.SetBool ("hRight", false);
				anim.SetBool ("hLeft", false);
				anim.SetBool ("hUp", false);
				anim.SetBool ("hDown", false);

				anim.SetBool ("Right", false);
				anim.SetBool ("Left", false);
				anim.SetBool ("Up", false);
				anim.SetBool ("Down", false);
				anim.SetBool ("sRight", false);
				anim.SetBool ("sLeft", false);
				anim.SetBool ("sUp", false);
				anim.SetBool ("sDown", false);
				anim.SetBool ("dRight", false);
				anim.SetBool ("dLeft", false);
				anim.SetBool ("dUp", false);
				anim.SetBool ("dDown", false);
				anim.SetBool ("skill3", false);

			}
			// The first frame sets the f bool and moves one step, then up to 15 more steps follow,
			// 16 in all. Each step is overPOW/100 away from the facing: napr 1 moves down, 3 up, 2
			// left and 4 right.
			if (pc.napr == 1) {
			
				if (animirooyoos == false) {
					transform.Translate (0, -overPOW/100, 0);
					anim.SetBool ("fUp", true);
					SUPER_FPS_SAVER = true;
					animirooyoos = true;
				} else {
					if (posT < 15) {
						posT = posT + 1;
						transform.Translate (0, -overPOW/100, 0);
					} else {
						STAP_HIM = true;
					}
				}

				// The slide ends only after all steps are used and the animation reports done.
				// posT and animirooyoos are reset for the next slide.
				if ((pc.STAP_ME == true) && (STAP_HIM == true)) {
					STAP_HIM = false;
					anim.SetBool ("1Up", true);
					anim.SetBool ("fDown", false);
					anim.SetBool ("fUp", false);
					anim.SetBool ("fLeft", false);
					anim.SetBool ("fRight", false);
					pc.SKAZHI_SPIDU_STOP = 0;
					pc.STOP = 0;
					transform.Translate (0, 0, 0);
					posT = 0;
					animirooyoos = false;
				EventID=0;
				}

			}
			if (pc.napr == 3) {
			
				if (animirooyoos == false) {
					transform.Translate (0, overPOW/100, 0);
					anim.SetBool ("fDown", true);
					SUPER_FPS_SAVER = true;
					animirooyoos = true;
				} else {
					if (posT < 15) {
						posT++;
						transform.Translate (0, overPOW/100, 0);
					} else {
						STAP_HIM = true;
					}
				}

				if ((pc.STAP_ME == true) && (STAP_HIM == true)) {
					STAP_HIM = false;
					anim.SetBool ("1Down", true);
					anim.SetBool ("fDown", false);
					anim.SetBool ("fUp", false);
					anim.SetBool ("fLeft", false);
					anim.SetBool ("fRight", false);
					pc.SKAZHI_SPIDU_STOP = 0;
					pc.STOP = 0;
					transform.Translate (0, 0, 0);
					posT = 0;
					animirooyoos = false;
					EventID=0;
				}

			}



			if (pc.napr == 2) {
			
				if (animirooyoos == false) {
					transform.Translate (-overPOW/100, 0, 0);
					anim.SetBool ("fLeft", true);
					SUPER_FPS_SAVER = true;
					animirooyoos = true;
				} else {
					if (posT < 15) {
						posT++;
						transform.Translate (-overPOW/100, 0, 0);
					} else {
						STAP_HIM = true;
					}
				}

				if ((pc.STAP_ME == true) && (STAP_HIM == true)) {
					STAP_HIM = false;
					anim.SetBool ("fDown", false);
					anim.SetBool ("fUp", false);
					anim.SetBool ("fLeft", false);
					anim.SetBool ("fRight", false);
					pc.SKAZHI_SPIDU_STOP = 0;
					pc.STOP = 0;
					posT = 0;
					animirooyoos = false;
					anim.SetBool ("1Right", true);
					EventID=0;
				}

			}
			if (pc.napr == 4) {
			
				if (animirooyoos == false) {
					print ("sadas");
					transform.Translate (overPOW/100, 0, 0);
					anim.SetBool ("fRight", true);
					SUPER_FPS_SAVER = true;
					animirooyoos = true;
				} else {
					if (posT < 15) {
						posT++;
						transform.Translate (overPOW/100, 0, 0);
					} else {
						STAP_HIM = true;
					}
				}

				if ((pc.STAP_ME == true) && (STAP_HIM == true)) {
					
					STAP_HIM = false;
					anim.SetBool ("fDown", false);
					anim.SetBool ("fUp", false);
					anim.SetBool ("fLeft", false);
					anim.SetBool ("fRight", false);

					pc.STOP = 0;
					posT = 0;
					animirooyoos = false;
	
					transform.Translate (0, 0, 0);
					anim.SetBool ("1Left", true);
					pc.SKAZHI_SPIDU_STOP = 0;
					EventID = 0;
				}

			}




			break;
		case 4:

			pc.STOP = 1;
			pc.SKAZHI_SPIDU_STOP = 1;
			// Clears every bool once, the idle-facing ones included.
			if (SUPER_FPS_SAVER==true)
            {
                SUPER_FPS_SAVER = false;

                anim.SetBool ("fRight", false);
				anim.SetBool ("fLeft", false);
				anim.SetBool ("fUp", false);
				anim.SetBool ("fDown", false);

				anim.SetBool ("hRight", false);
				anim.SetBool ("hLeft", false);
				anim.SetBool ("hUp", false);
				anim.SetBool ("hDown", false);

				anim.SetBool ("Right", false);
				anim.SetBool ("Left", false);
				anim.SetBool ("Up", false);
				anim.SetBool ("Down", false);
				anim.SetBool ("sRight", false);
				anim.SetBool ("sLeft", false);
				anim.SetBool ("sUp", false);
				anim.SetBool ("sDown", false);
				anim.SetBool ("dRight", false);
				anim.SetBool ("dLeft", false);
				anim.SetBool ("dUp", false);
				anim.SetBool ("dDown", false);
				anim.SetBool ("skill3", false);
				anim.SetBool ("1Right", false);
				anim.SetBool ("1Left", false);
				anim.SetBool ("1Up", false);
				anim.SetBool ("1Down", false);
			}
			// When pc.fallen is set, exactly one 4 bool is set for pc.napr if pc.dead is set, and
			// all four are cleared otherwise. While pc.fallen is not set, a dead unit not held by
			// keepdown plays the f animation for pc.napr instead.
			if (pc.fallen == true) {
				if (pc.dead == true) {
					switch (pc.napr) {
					case 1:
						anim.SetBool ("4Up", true);
						anim.SetBool ("4Left", false);
						anim.SetBool ("4Right", false);
						anim.SetBool ("4Down", false);
						break;
					case 2:
						anim.SetBool ("4Up", false);
						anim.SetBool ("4Left", false);
						anim.SetBool ("4Right", true);
						anim.SetBool ("4Down", false);
						break;
					case 3:
						anim.SetBool ("4Up", false);
						anim.SetBool ("4Left", false);
						anim.SetBool ("4Right", false);
						anim.SetBool ("4Down", true);
						break;
					case 4:
						anim.SetBool ("4Up", false);
						anim.SetBool ("4Left", true);
						anim.SetBool ("4Right", false);
						anim.SetBool ("4Down", false);
						break;
					}
				} else {
					anim.SetBool ("4Right", false);
					anim.SetBool ("4Left", false);
					anim.SetBool ("4Up", false);
					anim.SetBool ("4Down", false);
				}
			} else if ((pc.keepdown==false) && (pc.dead == true)) {
					{
						switch (pc.napr) {
						case 1:
							anim.SetBool ("fUp", true);
                                SUPER_FPS_SAVER = true;
                                break;
						case 2:
							anim.SetBool ("fRight", true);
                                SUPER_FPS_SAVER = true;
                                break;
						case 3:
							anim.SetBool ("fDown", true);
                                SUPER_FPS_SAVER = true;
                                break;
						case 4:
							anim.SetBool ("fLeft", true);
                                SUPER_FPS_SAVER = true;
                                break;
						}
					}
				}

			// A finished animation returns the unit to idle here. While hp is still at or below 0,
			// the hp check before the switch puts it back into state 4 on the next frame.
			if (pc.STAP_ME == true) {
				switch (pc.napr) {
				case 1:
					anim.SetBool ("1Up", true);
					break;
				case 2:
					anim.SetBool ("1Right", true);
					break;
				case 3:
					anim.SetBool ("1Down", true);
					break;
				case 4:
					anim.SetBool ("1Left", true);
					break;
				}

				anim.SetBool ("4Down", false);
				anim.SetBool ("4Up", false);
				anim.SetBool ("4Left", false);
				anim.SetBool ("4Right", false);
				pc.SKAZHI_SPIDU_STOP = 0;
				pc.STOP = 0;
				EventID = 0;
			}

			break;
		}
	}

}
