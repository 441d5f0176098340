/*
 * Runs one enemy's behaviour each frame as a state machine keyed by EventID, driving Animator bool
 * parameters and the PlayerControl and EnemyAI components on the same object. Each frame it first
 * handles housekeeping: it re-arms SUPER_FPS_SAVER, forces the death state at zero hp, and picks a
 * gate or stair slot from the charflood component on CONC as the EnemyAI target. Then one branch
 * runs: 0 chooses between approaching, closing in (2) and aiming (3); 1, 2, 3, 5 (hurt) and 6
 * (pushback) each play their animation set; 4 handles death and rewards. Branches 1, 2, 3, 5 and 6
 * return to 0 once PlayerControl reports STAP_ME, after restoring STOP and SKAZHI_SPIDU_STOP.
 * SUPER_FPS_SAVER lets a branch clear the animator bools only once on entry rather than every
 * frame.
 */
using UnityEngine;
using Pathfinding.Serialization.JsonFx;
using Pathfinding;
using UnityEngine.UI;

public class AIgoblinAR1 : MonoBehaviour {
/// <summary>
/// Current state: 0 decide, 1 d-animations, 2 r-animations, 3 aim and shoot, 4 death, 5 hurt, 6
/// pushback; a change made inside a branch is acted on by the next frame's switch.
/// </summary>
public int EventID;
/// <summary>
/// True while branch 3 still has to compute the facing; cleared after one pass and set again on
/// exit or when USEsk1 goes off.
/// </summary>
public bool celyoos = true; 
/// <summary>
/// Spawn point for both the projectile and the death reward.
/// </summary>
public Transform netarget;
/// <summary>
/// Passed to the projectile and also sizes branch 0's trigger box; with the defaults the box
/// half-width is (70 - 20) * 0.06 = 3 units.
/// </summary>
public int dalnostpolyota = 70;
public float speed_fly = 0.06f;
public Transform target;
/// <summary>
/// Rolled every frame in branch 0; its range decides whether the enemy aims, closes in or only
/// walks.
/// </summary>
public int randomN;
/// <summary>
/// Set by branch 1; while it stays set, every frame outside branch 1 clears the four d bools.
/// </summary>
bool stackdeb;
public bool noway = true;
/// <summary>
/// Marks that a branch has started its animation or shot, so the STAP_ME exit only fires after
/// that.
/// </summary>
public bool STAP_HIM;
/// <summary>
/// Makes branches 5 and 6 set their h or f bool once per entry instead of every frame.
/// </summary>
public bool animirooyoos;
/// <summary>
/// Pushback strength; branch 6 moves overPOW / 100 units per frame.
/// </summary>
public float overPOW;
/// <summary>
/// One-shot flag for the bool clearing on branch entry; re-armed by the countdown at the top of
/// Update or by the branch itself.
/// </summary>
public bool SUPER_FPS_SAVER = true;
/// <summary>
/// Must carry a charflood component, which is read every frame.
/// </summary>
public Transform CONC;
/// <summary>
/// Counts the extra pushback frames in branch 6, capped at 15 and reset on exit.
/// </summary>
public int posT;
public GameObject EBANY_UNTY;
public GameObject EBANY_UNTY_N;
public bool loaded;
public GameObject Attakuyashaya_zona;
public float angle;
//AI MAINA
public bool ifound=false;
public Transform my_way;
/// <summary>
/// Attempts made by the current slot search, reset to 0 at the start of each search.
/// </summary>
public int antistack;
/// <summary>
/// Target that replaces the slot once the chosen stair slot reports onstair.
/// </summary>
public Transform laztar;
/// <summary>
/// Starts at 0, so the first time SUPER_FPS_SAVER goes false it is re-armed on the very next frame.
/// </summary>
int fps_saver_countdown;
public GameObject myvolume_pack;



	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// АНТИ СТАК ФОР СВЕЙ - обновление фпс
		if(!SUPER_FPS_SAVER){
			// Later re-arming counts down from 140: 140 frames of decrement plus the frame that
			// resets it, 141 frames in all.
			if(fps_saver_countdown>0){
				fps_saver_countdown--;
			}else{
				fps_saver_countdown = 140;
				SUPER_FPS_SAVER = true;
			}

		}
		// конец фпс'
		Animator anim = GetComponent<Animator>();
		// Branches leave a 1 bool set when they finish, and case 0 clears them only when
		// PC.jastwalk. So every frame starts in state 0 while any of them is still set, which
		// overrides a branch chosen on the previous frame.
		if (anim.GetBool ("1Up") || anim.GetBool("1Down" ) || anim.GetBool("1Left" ) || anim.GetBool("1Right")) {
			EventID = 0;
		}
		PlayerControl PC = GetComponent<PlayerControl>();
		// Puts the animator back to normal speed when PlayerControl reports an animspeed of 0 and
		// no plain walk.
		if (PC.animspeed == 0 && !PC.jastwalk) {
			anim.speed = 1f;
		}
		// Runs before the switch, so once hp is 0 or less, death is the only branch that ever runs
		// again.
		if (PC.hp <= 0) {
			EventID=4;
			PC.dead=true;
		}

		EnemyAI EAIscr = GetComponent<EnemyAI> ();
		charflood flood = CONC.GetComponent<charflood>();
		// enemy AI - main :)
		if (flood.havagate) {
			// The search runs only when no slot is held and the enemy is not behind a wall;
			// chekslot_pleace is raised on flood before drawing.
			if (!ifound && !PC.behaynd_wall) {
				flood.chekslot_pleace = true;
				int ri = 0;
				// Retries random slots until one is accepted. antistack counts this search's
				// attempts. Once it passes 100, the loop ends with ifound set and my_way
				// nothing unless this last draw takes a slot.
				antistack = 0;
				while (!ifound) {
					if (antistack > 100) {
					ifound = true;
					my_way = EAIscr.nothing;
					} else {
						antistack++;
					}
					// Logs the so_close flag on every attempt.
					print (flood.so_close);
					// Random.Range with ints excludes the upper bound, so this draws 1 to 3 and
					// every draw takes a gate; this path always ends after one attempt.
					if (flood.so_close) {
						ri = Random.Range (1, 4);
						switch (ri) {
						case 1:
							my_way = flood.gate1;
							ifound = true;
							break;
						case 2:
							my_way = flood.gate2;
							ifound = true;
							break;
						case 3: 
							my_way = flood.gate3;
							ifound = true;
							break;
						}
					} else {
						
						// Draws 1 to 16. The values 14 to 16 fold onto the gates, so each gate has
						// a 2 in 16 chance and each of the ten stair slots 1 in 16. A draw counts
						// only if that slot's zanyato flag is true, otherwise the loop draws
						// again.
						ri = Random.Range (1, 17);  
						if (ri == 14) { ri = 1; }
						if (ri == 15) { ri = 2; }
						if (ri == 16) { ri = 3;	}
						switch (ri) {
						case 1:	
							gate_script gs1 = flood.gate1.GetComponent<gate_script> ();
							if (gs1.zanyato) {
								my_way = flood.gate1;
								ifound = true;
							}
							break;
						case 2:	
							gate_script gs2 = flood.gate2.GetComponent<gate_script> ();
							if (gs2.zanyato) {
								my_way = flood.gate2;
								ifound = true; 
							}
							break;
						case 3:	
							gate_script gs3 = flood.gate3.GetComponent<gate_script> ();
							if (gs3.zanyato) {
								my_way = flood.gate3;
								ifound = true;
							}
							break;
						case 4:		
							stair_slot_sc s1 = flood.stairslot1.GetComponent<stair_slot_sc> ();
							if (s1.zanyato) {
								my_way = flood.stairslot1;
								ifound = true;
							}
							break;
						case 5:		
							stair_slot_sc s2 = flood.stairslot2.GetComponent<stair_slot_sc> ();
							if (s2.zanyato) {
								my_way = flood.stairslot2;
								ifound = true;
							}
							break;
						case 6:		
							stair_slot_sc s3 = flood.stairslot3.GetComponent<stair_slot_sc> ();
							if (s3.zanyato) {
								my_way = flood.stairslot3;
								ifound = true;
							}
							break;
						case 7:		
							stair_slot_sc s4 = flood.stairslot4.GetComponent<stair_slot_sc> ();
							if (s4.zanyato) {
								my_way = flood.stairslot4;
								ifound = true;
							}
							break;
						case 8:		
							stair_slot_sc s5 = flood.stairslot5.GetComponent<stair_slot_sc> ();
							if (s5.zanyato) {
								my_way = flood.stairslot5;
								ifound = true;
							}
							break;
						case 9:		
							stair_slot_sc s6 = flood.stairslot6.GetComponent<stair_slot_sc> ();
							if (s6.zanyato) {
								my_way = flood.stairslot6;
								ifound = true;
							}
							break;
						case 10:		
							stair_slot_sc s7 = flood.stairslot7.GetComponent<stair_slot_sc> ();
							if (s7.zanyato) {
								my_way = flood.stairslot7;
								ifound = true;
							}
							break;
						case 11:		
							stair_slot_sc s8 = flood.stairslot8.GetComponent<stair_slot_sc> ();
							if (s8.zanyato) {
								my_way = flood.stairslot8;
								ifound = true;
							}
							break;
						case 12:		
							stair_slot_sc s9 = flood.stairslot9.GetComponent<stair_slot_sc> ();
							if (s9.zanyato) {
								my_way = flood.stairslot9;
								ifound = true;
							}
							break;
						case 13:		
							stair_slot_sc s10 = flood.stairslot10.GetComponent<stair_slot_sc> ();
							if (s10.zanyato) {
								my_way = flood.stairslot10;
								ifound = true;
							}
							break;	
						}
					}
				}
				// After the attempt cap this is nothing, which drops the search below and runs a
				// new one next frame.
				EAIscr.target = my_way;
			}
			// Drops the held slot when EnemyAI has no target or holds its nothing marker, so a
			// fresh search runs on the next frame.
			if (!PC.behaynd_wall && ifound) {
				if (EAIscr.target == null || EAIscr.target == EAIscr.nothing) {
					my_way = null;
					ifound = false;
				}
			}
			if (ifound && laztar != null && !PC.behaynd_wall) {
				// Only a stair slot (gates have no stair_slot_sc) leads to laztar: once it reports
				// onstair, the enemy switches to laztar and is released from staystop.
				stair_slot_sc ts1 = my_way.GetComponent<stair_slot_sc> ();
				// The enemy also stays flagged ifound here, so no new search starts while it
				// follows laztar.
				if (ts1 != null && ts1.onstair) {
					EAIscr.target = laztar;
					PC.staystop = false;
				}
			}
		} else {
			// With no gate on flood, the enemy is marked behind a wall, which also blocks the
			// search and the laztar switch above.
			PC.behaynd_wall = true;
		}
		// Clears the d bools that branch 1 may have left set when it was left by damage or
		// pushback rather than by its own exit.
		if (EventID != 1 && stackdeb) {
			anim.SetBool ("dRight", false);
			anim.SetBool ("dLeft", false);
			anim.SetBool ("dUp", false);
			anim.SetBool ("dDown", false);
		}
		// конец ИИ


		if (PC.USEsk1) {
			// USEsk1 slows the enemy from 3 to 1.
			PC.playerSpeed = 1f;
		} else {
			PC.playerSpeed = 3f;
		}
		// СОБС           СОБС           СОБС           СОБС
		switch (EventID) {
		// Reads EnemyAI's target by tag every frame, so that target must be set before this runs.
		case 0:
			SUPER_FPS_SAVER = true; 
			// НИКАКИХ СОБС
			if (PC.jastwalk) {
				anim.SetBool ("1Right", false);
				anim.SetBool ("1Left", false);
				anim.SetBool ("1Up", false);
				anim.SetBool ("1Down", false);
			}
				// Draws -200 to 41, 242 values. For example, -2 falls in the aim window below, 17
				// in the close-in window, and -50 triggers neither, so the enemy only walks.
				randomN = Random.Range (-200, 42);
				if (PC.jastwalk) {
					PC.STOP = 0;
				}
				STAP_HIM = false;
				target = EAIscr.target;		
				// Any target not tagged Player or flag forces randomN out of both windows, so the
				// enemy only follows it.
				if (target.tag != "Player" && target.tag != "flag") {
					randomN = -1000;
				}
			if (PC.haveadamage) {
					EventID = 5;
				}
				// While keepdown is held, the walk bool for the current napr is turned on. The
				// napr codes are 1 Up, 2 Right, 3 Down and 4 Left throughout.
				if (PC.keepdown) {
					anim.SetBool ("fDown", false);
					anim.SetBool ("fUp", false);
					anim.SetBool ("fLeft", false);
					anim.SetBool ("fRight", false);
				switch (PC.napr) {
					case 1:
						anim.SetBool ("Up", true);
					break;
					case 2:
						anim.SetBool ("Right", true);
					break;
					case 3:
						anim.SetBool ("Down", true);
					break;
					case 4:
						anim.SetBool ("Left", true);
					break;
					}
				}
			anim.SetBool ("fDown", false);
			anim.SetBool ("fUp", false);
			anim.SetBool ("fLeft", false);
			anim.SetBool ("fRight", false);

			// Only -3 to 0 pass, 4 in 242 per frame. Slot targets and laztar are excluded. The
			// enemy must be inside the square around the target: with the defaults, within 3 units
			// on both axes.
			if (randomN < 1 && randomN > -4 && target != laztar && target != my_way) {
				if (transform.position.x > target.position.x - (dalnostpolyota - 20)  * speed_fly) {
					if (transform.position.x < target.position.x + (dalnostpolyota - 20)  * speed_fly) {
						if (transform.position.y < target.position.y + (dalnostpolyota - 20)  * speed_fly) {
							if (transform.position.y > target.position.y - (dalnostpolyota - 20)  * speed_fly) {
								// With jastwalk the enemy stops and enters aiming. Otherwise it
								// only turns to face up and waits for another roll.
								if (PC.jastwalk) {
									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									anim.speed = 1f;
									PC.STOP = 1;
									EventID = 3;
								} else {
									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", true);
									anim.SetBool ("Down", false);
									PC.napr = 1;
								}
							}
						}
					}
				}
			}

			// Values 2 to 41 pass, 40 in 242. Each of the four boxes below covers a spot next to
			// the target. For example, an enemy 0.2 below the target and within 0.1 sideways is in
			// the first box. If it already faces the target, it enters branch 2; otherwise it only
			// turns this frame, so entering takes at least two frames.
			if (randomN > 1) {
				if (transform.position.x > target.position.x - 0.1f  ) {
					if (transform.position.x < target.position.x + 0.1f ) {
						if (transform.position.y > target.position.y  - 0.36f) {
							if (transform.position.y < target.position.y - 0.1f) {
								if (anim.GetBool ("Up")) {
									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									anim.SetBool ("rUp", true);
									anim.speed = 1f;
									PC.SKAZHI_SPIDU_STOP=1;
									EventID = 2;
								} else {
									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", true);
									anim.SetBool ("Down", false);
									PC.napr = 1;
								}
							}
						}
					}
				}
				if (transform.position.x > target.position.x - 0.1f  ) {
					if (transform.position.x < target.position.x + 0.1f ) {
						if (transform.position.y < target.position.y + 0.36f) {
							if (transform.position.y > target.position.y + 0.1f) {
								if (anim.GetBool ("Down")) {
									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									anim.SetBool ("rDown", true);
									anim.speed = 1f;
									PC.SKAZHI_SPIDU_STOP=1;
									EventID = 2;
								} else {
									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", true);
									PC.napr = 3;
								}
							}
						}
					}
				}
				// Enemy 0.1 to 0.36 to the right of the target, so it must face Left (napr 4).
				if (transform.position.x > target.position.x  + 0.1f  ) {
					if (transform.position.x < target.position.x + 0.36f  ) {
						if (transform.position.y < target.position.y + 0.1f ) {
							if (transform.position.y > target.position.y - 0.1f ) {
								if (anim.GetBool ("Left")) {
									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									anim.SetBool ("rLeft", true);
									anim.speed = 1f;
									PC.SKAZHI_SPIDU_STOP=1;
									EventID = 2;
								} else {
									anim.SetBool ("Right", false);
									anim.SetBool ("Left", true);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									PC.napr = 4;
								}
							}
						}
					}
				}
				// Enemy 0.1 to 0.36 to the left of the target, so it must face Right (napr 2).
				if (transform.position.x > target.position.x- 0.36f  ) {
					if (transform.position.x < target.position.x - 0.1f  ) {
						if (transform.position.y < target.position.y + 0.1f ) {
							if (transform.position.y > target.position.y - 0.1f ) {
								if (anim.GetBool ("Right")) {
									anim.SetBool ("Right", false);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									anim.SetBool ("rRight", true);
									anim.speed = 1f;
									PC.SKAZHI_SPIDU_STOP=1;
									EventID = 2;
								} else {
									anim.SetBool ("Right", true);
									anim.SetBool ("Left", false);
									anim.SetBool ("Up", false);
									anim.SetBool ("Down", false);
									PC.napr = 2;
								}
							}
						}
					}
				}
			}

			break;
		case 1: // СОБС №2: СТОИМ, СЕМ ПИЗДИМ
			// These checks only change the next frame's branch; the rest of this case still runs
			// now, and the STAP_ME exit below can overwrite them with 0.
			if (PC.haveadamage) {
				EventID = 5;
			}
			if (PC.keepdown) {
				EventID = 6;
			}
			PC.STOP = 1;
			anim.SetBool ("dRight", false);
			anim.SetBool ("dLeft", false);
			anim.SetBool ("dUp", false);
			anim.SetBool ("dDown", false);
			// The offset per frame comes from PlayerControl's ANIMOV_X and ANIMOV_Y.
			transform.Translate (new Vector3 (PC.ANIMOV_X, PC.ANIMOV_Y, 0));
			if (PC.jastwalk) {
				STAP_HIM = false;
			}
			if (SUPER_FPS_SAVER) {
				SUPER_FPS_SAVER = false;
				anim.SetBool ("dRight", false);
				anim.SetBool ("dLeft", false);
				anim.SetBool ("dUp", false);
				anim.SetBool ("dDown", false);
				anim.SetBool ("Right", false);
				anim.SetBool ("Left", false);
				anim.SetBool ("Up", false);
				anim.SetBool ("Down", false);
			}
			// STAP_HIM makes the d bool for the current napr get set once per entry; its value is
			// logged each time it is set.
			if (!STAP_HIM) {
				switch (PC.napr) {
				case 1:
					anim.SetBool ("dUp", true);
					print (STAP_HIM);
					STAP_HIM = true;
					break;
				case 2:
					anim.SetBool ("dRight", true);
					print (STAP_HIM);
					STAP_HIM = true;
					break;
				case 3:
					anim.SetBool ("dDown", true);
					print (STAP_HIM);
					STAP_HIM = true;
					break;
				case 4:
					anim.SetBool ("dLeft", true);
					print (STAP_HIM);
					STAP_HIM = true;
					break;
				}
			}
			stackdeb = true;
			// Exit: clears the d bools, releases both locks, sets the 1 bool for the facing and
			// returns to state 0.
			if (PC.STAP_ME && STAP_HIM) {
				STAP_HIM = false;
				anim.SetBool ("dDown", false);
				anim.SetBool ("dUp", false);
				anim.SetBool ("dLeft", false);
				anim.SetBool ("dRight", false);
				PC.SKAZHI_SPIDU_STOP=0;
				PC.STOP = 0;
				transform.Translate (new Vector3 (0, 0, 0));
				switch (PC.napr) {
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
				stackdeb = false;
				STAP_HIM = false;
				EventID = 0;
			}
			break;
		case 2: // Run, Run, Runnnnnnn
			if (PC.haveadamage) {
				EventID = 5;
			}
			if (PC.keepdown) {
				EventID = 6;
			}
			PC.SKAZHI_SPIDU_STOP=1;
			PC.STOP = 1;
			transform.Translate (new Vector3 (PC.ANIMOV_X, PC.ANIMOV_Y, 0));

			// The r bools are cleared every frame, including on the first, so the one set in
			// branch 0 only acts as a one-frame trigger for the animator.
			anim.SetBool ("rDown", false);
			anim.SetBool ("rUp", false);
			anim.SetBool ("rLeft", false);
			anim.SetBool ("rRight", false);
			if (PC.STAP_ME) {
				anim.SetBool ("rDown", false);
				anim.SetBool ("rUp", false);
				anim.SetBool ("rLeft", false);
				anim.SetBool ("rRight", false);
				PC.SKAZHI_SPIDU_STOP=0;
				transform.Translate (new Vector3 (0, 0, 0));
				// All four 1 bools are set, so the top-of-frame check keeps the enemy in state 0
				// until case 0 clears them.
				anim.SetBool ("1Down", true);
				anim.SetBool ("1Up", true);
				anim.SetBool ("1Left", true);
				anim.SetBool ("1Right", true);
				EventID = 0;
				PC.STOP = 0;
			}
			break;
		
		case 3:
			if (PC.haveadamage) {
				EventID = 5;
			}
			if (PC.keepdown) {
				EventID = 6;
			}
			// PC.special loads one shot; turning USEsk1 off unloads it and re-enables aiming.
			if (PC.special) {
				loaded = true;
			}
			if (!PC.USEsk1) {
				loaded = false;
				celyoos = true;
			}
			if (!celyoos) {
				PC.STOP = 1;
				PC.SKAZHI_SPIDU_STOP=1;
			}
			if (SUPER_FPS_SAVER) {
				SUPER_FPS_SAVER = false;
				anim.SetBool ("Right", false);
				anim.SetBool ("Left", false);
				anim.SetBool ("Up", false);
				anim.SetBool ("Down", false);
				anim.SetBool ("sRight", false);
				anim.SetBool ("sLeft", false);
				anim.SetBool ("sUp", false);
				anim.SetBool ("sDown", false);
			}
			if (celyoos) {
				if (target.position.x - transform.position.x >= 0) {
					// 57.3 converts radians to degrees. Subtracting 180 for targets on the left
					// gives angles from -270 up to 90. For example, a target up and to the left
					// (dx -1, dy 1) gives atan(-1) = -45, then -225, which is Left. A target
					// straight above makes dx 0, so the division gives +infinity and the angle 90,
					// which is Up. If both offsets are 0, the result is NaN, every test below
					// fails and napr keeps its old value.
					angle = Mathf.Atan ((target.position.y - transform.position.y) / (target.position.x - transform.position.x)) * 57.3f;
				} else {
					angle = Mathf.Atan ((target.position.y - transform.position.y) / (target.position.x - transform.position.x)) * 57.3f - 180;
				}

				// The bands are [-45, 45) Right, 45 and above or below -225 Up, [-225, -135) Left,
				// and [-135, -45) Down.
				if (angle >= -45 && angle < 45) {
					PC.napr = 2;
				} else if (angle >= 45 || angle < -225) {
					PC.napr = 1;
				} else if (angle >= -225 && angle < -135) {
					PC.napr = 4;
				} else if (angle >= -135 && angle < -45) {
					PC.napr = 3;
				}
				switch (PC.napr) {

				case 1: if (!anim.GetBool ("sUp")) {
						anim.SetBool ("sUp", true);
					} 
					SUPER_FPS_SAVER = true;
					break;
				case 2: if (!anim.GetBool ("sRight")) {
						anim.SetBool ("sRight", true);
					} 
					SUPER_FPS_SAVER = true;
					break;
				case 3: if (!anim.GetBool ("sDown")) {
						anim.SetBool ("sDown", true);
						SUPER_FPS_SAVER = true;
					}
					break;
				case 4: if (!anim.GetBool ("sLeft")) {
						anim.SetBool ("sLeft", true);
					}
					SUPER_FPS_SAVER = true;
					break;
				}
				// проигрывание анимации корреспондирующей направлению движения при выстреле (без анимации выхлопа)
				PC.STOP = 1;
				PC.SKAZHI_SPIDU_STOP=1;
				celyoos = false;
				anim.SetBool ("Right", false);
				anim.SetBool ("Left", false);
				anim.SetBool ("Up", false);
				anim.SetBool ("Down", false);
			}

			// Fires once per load. The angle is recomputed toward a point 0.1 below the target.
			// The projectile is spawned off to one side, then moved to netarget, rotated about z
			// and given this enemy's range, speed and angle. Setting STAP_HIM arms the exit below.
			if (PC.special2 && loaded) {
				if (target.position.x - transform.position.x >= 0) {
					angle = Mathf.Atan ((target.position.y - 0.1f - transform.position.y) / (target.position.x - transform.position.x)) * 57.3f;
				} else {
					angle = Mathf.Atan ((target.position.y - 0.1f - transform.position.y) / (target.position.x - transform.position.x)) * 57.3f - 180;
				}
				// Attakuyashaya_zona must carry arrowFLY, and its attarr must carry melescriptE,
				// or the lines below fail.
				GameObject arrow = Instantiate (Attakuyashaya_zona, new Vector3 (-100f, -100f, 0f), Quaternion.identity)as GameObject;
				STAP_HIM = true;
				arrow.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
				EBANY_UNTY = arrow;
				EBANY_UNTY.transform.rotation = Quaternion.Euler (0f, 0f, angle);
				EBANY_UNTY.SetActive (true);
				loaded = false;
				arrowFLY AF = EBANY_UNTY.GetComponent<arrowFLY> ();
				melescriptE MSE = AF.attarr.GetComponent<melescriptE> ();
				MSE.user = transform;
				AF.speed_fly = speed_fly;
				AF.dalnostpolyota = dalnostpolyota;
				AF.angle = angle;
			}
			if (PC.STAP_ME && STAP_HIM) {
				STAP_HIM = false;
				anim.SetBool ("sDown", false);
				anim.SetBool ("sUp", false);
				anim.SetBool ("sLeft", false);
				anim.SetBool ("sRight", false);
				PC.SKAZHI_SPIDU_STOP=0;
				PC.STOP = 0;
				EventID = 0;
				celyoos = true;
				// All four 1 bools are set on exit, which holds the enemy in state 0 until case 0
				// clears them.
				anim.SetBool ("1Up", true);
				anim.SetBool ("1Right", true);
				anim.SetBool ("1Down", true);
				anim.SetBool ("1Left", true);
			}
			break;
		case 5: // АУЧ! Получил адамаг.  
			STAP_HIM = false;
			PC.STOP = 1;
			// On entry every walk, s, d, r and h bool is cleared so only the hurt animation can
			// play.
			if (SUPER_FPS_SAVER) {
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
				anim.SetBool ("rRight", false);
				anim.SetBool ("rLeft", false);
				anim.SetBool ("rUp", false);
				anim.SetBool ("rDown", false);
			}
			if (!PC.haveadamage && EventID != 5) {
				animirooyoos = false;
			}
			// animirooyoos holds until the exit below, so the h bool is set only once per hit.
			if (!animirooyoos) {
				animirooyoos = true;
				switch (PC.napr) {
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
			PC.SKAZHI_SPIDU_STOP=1;
			PC.STOP=1;
			transform.Translate (new Vector3 (PC.ANIMOV_X, PC.ANIMOV_Y, 0));

			// Exit restores movement, resets posT and animirooyoos, sets the 1 bool for the facing
			// and returns to state 0.
			if (PC.STAP_ME) {
				anim.SetBool ("hDown", false);
				anim.SetBool ("hUp", false);
				anim.SetBool ("hLeft", false);
				anim.SetBool ("hRight", false);
				PC.SKAZHI_SPIDU_STOP=0;
				PC.STOP = 0;
				posT = 0;
				animirooyoos = false;
				transform.Translate (new Vector3 (0, 0, 0));
				switch (PC.napr) {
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

		case 6:
			STAP_HIM = false;
			PC.STOP = 1;
			// On entry every animation bool except the 1 set is cleared.
			if (SUPER_FPS_SAVER) {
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
				anim.SetBool ("rRight", false);
				anim.SetBool ("rLeft", false);
				anim.SetBool ("rUp", false);
				anim.SetBool ("rDown", false);
			}
			// The push goes against the facing, along local axes: a first step with the f bool,
			// then up to 15 more. For example, overPOW 5 moves 0.05 per frame, up to 0.8 units
			// over 16 frames. Facing Right (napr 2) moves toward negative x and plays fLeft.
			if (PC.napr == 1) {
				if (!animirooyoos) {
					transform.Translate (new Vector3 (0, -overPOW / 100, 0));
					anim.SetBool ("fUp", true);
					SUPER_FPS_SAVER = true;
					animirooyoos = true;
				} else if (posT < 15) {
					posT++;
					transform.Translate (new Vector3 (0, -overPOW	/ 100, 0));

				}
			}
			if (PC.napr == 3) {
				if (!animirooyoos) {
					transform.Translate (new Vector3 (0, overPOW / 100, 0));
					anim.SetBool ("fDown", true);
					SUPER_FPS_SAVER = true;
					animirooyoos = true;
				} else if (posT < 15) {
					posT++;
					transform.Translate (new Vector3 (0, overPOW / 100	, 0));
				}
			}
			if (PC.napr == 2) {
				if (!animirooyoos) {
					transform.Translate (new Vector3 (-overPOW / 100, 0, 0));
					anim.SetBool ("fLeft", true);
					SUPER_FPS_SAVER = true;
					animirooyoos = true;
				} else if (posT < 15) {
					posT++;
					transform.Translate (new Vector3 (-overPOW	/ 100, 0, 0));
				}
			}
			if (PC.napr == 4) {
				if (!animirooyoos) {
					transform.Translate (new Vector3 (overPOW / 100, 0, 0));
					anim.SetBool ("fRight", true);
					SUPER_FPS_SAVER = true;
					animirooyoos = true;
				} else if (posT < 15) {
					posT++;
					transform.Translate (new Vector3 (overPOW	/100, 0, 0));
				}
			}
			// Exit resets posT and animirooyoos so the next pushback starts from a full count.
			if (PC.STAP_ME) {
				anim.SetBool ("fDown", false);
				anim.SetBool ("fUp", false);
				anim.SetBool ("fLeft", false);
				anim.SetBool ("fRight", false);
				PC.SKAZHI_SPIDU_STOP=0;
				PC.STOP = 0;
				posT = 0;
				animirooyoos = false;
				transform.Translate (new Vector3 (0, 0, 0));
				switch (PC.napr) {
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




		//анилишко смерти

		case 4:
			// Keeps both locks on every frame; the first frame also clears every bool, including
			// the 1 set.
			PC.STOP = 1;
			PC.SKAZHI_SPIDU_STOP=1;
			if (SUPER_FPS_SAVER) {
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
				anim.SetBool ("1Right", false);
				anim.SetBool ("1Left", false);
				anim.SetBool ("1Up", false);
				anim.SetBool ("1Down", false);
			}
			if (PC.fallen) {
				if (PC.dead) {
					// The speed check together with disabling this component makes the reward run
					// once. The animator is frozen and a reward zone worth 30 exp is spawned at
					// netarget. The player gains 50 gold plus one random bonus (10 gold, 5 wood or
					// 5 stone), and flood's enemy count drops by one. Then EnemyAI and
					// myvolume_pack are destroyed.
					if (anim.speed != 0) {
						anim.speed = 0;
						anim.enabled = false;
						GameObject nagr = Instantiate (flood.nagrG, new Vector3 (-100f, -100f, 0f), Quaternion.identity)as GameObject;
						STAP_HIM = true;
						nagr.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
						EBANY_UNTY_N = nagr;
						EBANY_UNTY_N.SetActive (true);
						nagrade_zone NAZ = EBANY_UNTY_N.GetComponent<nagrade_zone> ();
						NAZ.expP = 30f;
						resurs RSRS = flood.resurse.GetComponent<resurs> ();
						RSRS.gold += 50f;
						flood.Enemypopulation -= 1;
						switch (Random.Range (1, 4)) {
						case 1:
							RSRS.gold += 10f;
							break;
						case 2:
							RSRS.wood += 5f;
							break;
						case 3:
							RSRS.stone += 5f;
							break;
						}

						Destroy (EAIscr);
						Destroy (myvolume_pack);
						this.enabled = false;
					}
				} 
			} else {
				// Before PC.fallen, the fall animation for the current facing plays unless
				// keepdown is held.
				if (!PC.keepdown && PC.dead) {
					switch (PC.napr) {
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
			break;
		}
	}
}
