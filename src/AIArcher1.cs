/*
 * Drives an AI-controlled archer each frame as a state machine keyed by EventID. State 0 picks an
 * action from a random roll and the distance to the target, 1 fires a fan of arrows, 2 plays a
 * directional move beside the target, 3 fires one aimed arrow, 4 handles death, and 5 and 6 push
 * the unit back after a hit or a knockdown. It reads and writes shared state on the sibling
 * PlayerControl (mana, facing napr, STOP, SKAZHI_SPIDU_STOP, staystop) and takes its target from
 * the sibling EnemyAI. States return to 0 once pc.STAP_ME is set, leaving a "1"-prefixed facing
 * bool on the Animator. Each state clears its animator bools in a block that runs only while
 * SUPER_FPS_SAVER is true.
 */
using UnityEngine;

public class AIarcher1 : MonoBehaviour {

	/// <summary>
	/// EventID selects the branch of the switch in Update and holds a value from 0 to 6. randomN is
	/// the roll drawn on each AI frame of state 0, and bands of its value choose the action.
	/// </summary>
	public int EventID, randomN;
	/// <summary>
	/// Etarget is copied from EnemyAI.target on every AI frame and is the reference for aim and
	/// distance. netarget gives the spawn point of every arrow. CONC must carry a charflood
	/// component, whose allsquaer_att_speed adds to anim.speed.
	/// </summary>
	public Transform Etarget, target, netarget, CONC;
	public string gg;
	public Sprite rend;
	PlayerControl pc;
	/// <summary>
	/// While SUPER_FPS_SAVER is true, a state's next frame runs its animator clear block and sets
	/// the flag false. Setting a direction bool sets it true again. animirooyoos marks that the
	/// first push step of state 5 or 6 has been taken.
	/// </summary>
	public bool SUPER_FPS_SAVER = true, animirooyoos;
	bool circle = true;
	/// <summary>
	/// overPOW/100 is the length of each knockback step in state 6.
	/// </summary>
	public float overPOW;
	/// <summary>
	/// Set once the push of state 5 or 6 has used all its steps. Those states exit only when both
	/// this flag and pc.STAP_ME are true.
	/// </summary>
	public bool STAP_HIM;
	/// <summary>
	/// EBANY_UNTY holds the most recently spawned arrow. The three zona prefabs are the normal,
	/// fire and poison arrows.
	/// </summary>
	public GameObject EBANY_UNTY, Attakuyashaya_zona, Attakuyashaya_zona_fire, Attakuyashaya_zona_poison;
	/// <summary>
	/// True from the moment pc.special arms a shot until pc.special2 releases it. It is also
	/// cleared on every frame in which neither pc.USEsk1 nor pc.USEsk3 is on.
	/// </summary>
	public bool loaded;
	/// <summary>
	/// posT counts push steps in states 5 and 6 and is reset on exit. The _X fields are arrow
	/// counts, used poison first, then fire, then normal.
	/// </summary>
	public int posT, simpl_arrow_X, fire_arrow_X, poison_arrow_X;
	/// <summary>
	/// In degrees. It is written only by the aimed shot of state 3 and is read by the facing
	/// mapping in states 1 and 3.
	/// </summary>
	public float angle;
	/// <summary>
	/// Update overwrites this from pc.dalnostpolyota every frame. The half-width of the range box
	/// is (dalnostpolyota-20)*speed_fly. With 70 and 0.06 that is 50*0.06 = 3 units.
	/// </summary>
	public float dalnostpolyota=70f;
	/// <summary>
	/// This value only sizes the range box. The spawned arrows get pc.speed_fly instead.
	/// </summary>
	public float speed_fly = 0.06f;
	/// <summary>
	/// Update recomputes arrowrainMAX as 3 + 2*pc.sk3up every frame. arrowrainNOW indexes the next
	/// arrow of the fan, starting at 1, and is reset only when state 1 exits.
	/// </summary>
	public float arrowrainMAX = 3, arrowrainNOW = 1;
	/// <summary>
	/// True when the unit is strictly within 0.5 units of Etarget on both axes.
	/// </summary>
	public bool no_soclose;
	/// <summary>
	/// Counts frames before a SUPER_FPS_SAVER that stays false is forced true. It starts at 0, so
	/// the first false frame forces the flag at once and arms 140.
	/// </summary>
	int fps_saver_countdown;
	/// <summary>
	/// Recomputed only on frames whose roll falls in the aimed-shot band. On other frames it keeps
	/// its last value, which still decides pc.staystop.
	/// </summary>
	public bool rangezone;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// Fallback for a flag stuck at false. After the first forced reset, up to 140 further
		// false frames count down before the flag is set true again.
		if (SUPER_FPS_SAVER==false)
		{
			if (fps_saver_countdown>0)
			{
				fps_saver_countdown--;
			}
			else
			{
				fps_saver_countdown = 140;
				SUPER_FPS_SAVER = true;
			}
		}
		// All components are fetched every frame. GetComponent returns null when a component is
		// absent, so the Animator, PlayerControl and EnemyAI must all sit on this object.
		Animator anim = GetComponent<Animator> ();
		// Any "1" facing bool forces state 0. The attack transitions in state 0 require
		// pc.jastwalk, the same condition under which state 0 clears these bools, so they are
		// already false when the next frame runs this check.
		if (anim.GetBool ("1Up") == true || anim.GetBool ("1Down") == true || anim.GetBool ("1Left") == true || anim.GetBool ("1Right") == true) 
		{
			EventID=0;
		}

		PlayerControl pc = GetComponent<PlayerControl> ();
		charflood CF = CONC.GetComponent<charflood> ();
		
		//проверка здоровья
		if (pc.hp <= 0)
		{
			// This check runs after the facing-bool check, so a unit with hp at or below 0 is in
			// state 4 for this frame's switch. Nothing in this file clears pc.dead.
			EventID=4;
			pc.dead = true;
		}
				
		if (pc.SKAZHI_SPIDU_STOP==1)
		{
			// Attack-speed bonuses scale the animation only while SKAZHI_SPIDU_STOP is 1. Action
			// states set it to 1 and set it back to 0 when they exit.
			anim.speed = 1 + pc.agi/100 + pc.attakspeed + CF.allsquaer_att_speed;
		}
		dalnostpolyota = pc.dalnostpolyota;
		// For example, sk3up = 1 gives a fan of 5 arrows.
		arrowrainMAX = 3 + pc.sk3up*2;
		if (pc.USEsk2==true)
		{
			pc.playerSpeed = 1 + pc.agi/35;
		}
		else
		{
			pc.playerSpeed = 3;
		}
		EnemyAI AI = GetComponent<EnemyAI> ();

		// With neither skill on, a shot armed earlier is dropped.
		if (pc.USEsk3==false && pc.USEsk1==false)
		{
			loaded = false;
		}

		switch (EventID)
		{
		case 0:
		// Leaving the flag true means the first frame of whichever state follows runs that state's
		// clear block.
		SUPER_FPS_SAVER=true;
			
			// jastwalk clears the facing bools that a finished state left set.
			if (pc.jastwalk == true) {
				anim.SetBool ("1Right", false);
				anim.SetBool ("1Left", false);
				anim.SetBool ("1Up", false);
				anim.SetBool ("1Down", false);
				
			}
			// keepdown is checked after haveadamage, so when both are set the state becomes 6. The
			// rest of this case still runs and can overwrite EventID with an attack state in the
			// same frame.
			if (pc.haveadamage == true) 
			{
				EventID=5;
			}
			if (pc.keepdown==true) 
			{
				EventID=6;
			}
			// The AI choices run only when the unit is not under player control.
			if (pc.incontrol==false)
			{

				// The int overload excludes its upper bound, so the roll is -500..111, 612 values.
				// Rolls -59..-1 try an aimed shot, 1..9 try an arrow rain and 11..111 try the
				// close move. Rolls 0, 10 and anything below -59 do nothing.
				randomN = Random.Range (-500, 112);
				Etarget = AI.target;
				if (Etarget==pc.personalFLAG)
				{
					// -1000 lies outside every band, so a unit whose target is its own
					// personalFLAG never attacks.
					randomN = -1000;
				}
				anim.SetBool ("fDown", false);
				anim.SetBool ("fUp", false);
				anim.SetBool ("fLeft", false);
				anim.SetBool ("fRight", false);
				
				anim.SetBool ("uDown", false);
				anim.SetBool ("uUp", false);
				anim.SetBool ("uLeft", false);
				anim.SetBool ("uRight", false);
				no_soclose = false;
				// Comparisons are strict, so a unit exactly 0.5 units away does not count as
				// close.
				if (transform.position.x>Etarget.position.x-0.5f)
				{
					if (transform.position.x<Etarget.position.x+0.5f)
					{
						if (transform.position.y<Etarget.position.y+0.5f)
						{
							if (transform.position.y>Etarget.position.y-0.5f)
							{
								no_soclose = true;
							}
						}
					}
				}
				
				//стреляем
				if (randomN > -60 && randomN < ((0+(-100*0))/2) && pc.mp>25 && no_soclose==false && Etarget.tag=="Enemy")
				{
					// Reached for rolls -59..-1 (the bound ((0+(-100*0))/2) evaluates to 0) when
					// mana is over 25, the target is not within 0.5 units and is tagged Enemy.
					rangezone=false;
					// The range is a square, not a circle. With the default values the unit must
					// be within 3 units of the target on each axis.
					if (transform.position.x>Etarget.position.x-((dalnostpolyota-20)*(speed_fly))) 
					{
						if (transform.position.x<Etarget.position.x+((dalnostpolyota-20)*(speed_fly)))
						{
							if (transform.position.y<Etarget.position.y+((dalnostpolyota-20)*(speed_fly)))
							{
								if (transform.position.y>Etarget.position.y-((dalnostpolyota-20)*(speed_fly)))
								{
									rangezone=true;
									// The shot starts only while pc.jastwalk is true. It costs 25
									// mana, sets STOP and enters state 3.
									if (pc.jastwalk == true)
									{
										pc.mp=pc.mp-25;
										anim.speed=1;
										pc.STOP=1;
										EventID=3;
									}
								}
							}
						}
					}
				}
				
				if (rangezone==true && no_soclose==false && Etarget.tag=="Enemy")
				{
					// A unit with a target in range holds position instead of moving.
					pc.staystop=true;
				}
				else
				{
					// staystop is released only off the tower and the big tower, so those units
					// keep it set.
					if (pc.onTower==false && pc.onBigTower==false && pc.incontrol==false)//чтоб на башне не встал
					{
						pc.staystop=false;
					}
				}

				// Rolls 1..9 start an arrow rain for 50 mana, using the same range box. Closeness
				// is not checked here, so a rain can start within 0.5 units.
				if (randomN < 10 && randomN > 0 && pc.mp>50 && Etarget.tag=="Enemy" && pc.sk3up>=0)
				{
					if (transform.position.x>Etarget.position.x-((dalnostpolyota-20)*(speed_fly))) 
					{
						if (transform.position.x<Etarget.position.x+((dalnostpolyota-20)*(speed_fly)))
						{
							if (transform.position.y<Etarget.position.y+((dalnostpolyota-20)*(speed_fly)))
							{
								if (transform.position.y>Etarget.position.y-((dalnostpolyota-20)*(speed_fly)))
								{
									if (pc.jastwalk==true)
									{
									pc.mp=pc.mp-50;
									anim.speed=1;
									pc.STOP=1;
									EventID=1;
									}
								}
							}
						}
					}
				}
				// Rolls 11..111 with the target within 0.5 units test four disjoint boxes beside
				// the target, and each box faces the unit toward the target. napr means 1 up, 2
				// right, 3 down, 4 left throughout. For example, a unit 0.15 below the target with
				// x within 0.1 falls in the first box and gets dUp with napr 1.
				if (randomN > 10 && pc.mp>10 && no_soclose==true)
				{
					// The unit is 0.1 to 0.2 below the target and aligned in x.
					if (transform.position.x>Etarget.position.x-0.1f ) 
					{
						if (transform.position.x<Etarget.position.x+0.1f)
						{
							if (transform.position.y>Etarget.position.y-0.2f)
							{
								if (transform.position.y<Etarget.position.y-0.1f)
								{
									if (pc.jastwalk==true)
									{
									anim.SetBool("Right",false);
									anim.SetBool("Left",false);
									anim.SetBool("Up",false);
									anim.SetBool("Down",false);
									
									anim.SetBool("dUp",true);
										
										// Setting SKAZHI_SPIDU_STOP to 1 makes the attack-speed
										// scaling of anim.speed apply from the next frame.
										pc.SKAZHI_SPIDU_STOP=1;
									pc.mp=pc.mp-10;
									
									pc.napr=1;
										EventID=2;
										}
								}
							}
						}
					}
					// The unit is 0.1 to 0.2 above the target, so it faces down (napr 3).
					if (transform.position.x>Etarget.position.x-0.1f ) 
					{
						if (transform.position.x<Etarget.position.x+0.1f)
						{
							if (transform.position.y<Etarget.position.y+0.2f)
							{
								if (transform.position.y>Etarget.position.y+0.1f)
								{
									if (pc.jastwalk==true)
									{
										anim.SetBool("Right",false);
										anim.SetBool("Left",false);
										anim.SetBool("Up",false);
										anim.SetBool("Down",false);
										anim.SetBool("dDown",true);
                                        
                                        
                                        pc.mp=pc.mp-10;
                                        pc.napr=3;
										
										pc.SKAZHI_SPIDU_STOP=1;
                                        EventID=2;
										}
								}
							}
						}
					}

					// The unit is 0.1 to 0.2 right of the target, so it faces left (napr 4).
					if (transform.position.x>Etarget.position.x+0.1f ) 
					{
						if (transform.position.x<Etarget.position.x+0.2f)
						{
							if (transform.position.y<Etarget.position.y+0.1f)
							{
								if (transform.position.y>Etarget.position.y-0.1f)
								{
									if (pc.jastwalk==true)
									{
                                        anim.SetBool("Right",false);
                                        anim.SetBool("Left",false);
                                        anim.SetBool("Up",false);
                                        anim.SetBool("Down",false);
                                        
                                        anim.SetBool("dLeft",true);
                                        
                                        pc.mp=pc.mp-10;
                                        pc.napr=4;
										
										pc.SKAZHI_SPIDU_STOP=1;
                                        EventID=2;
										}
								}
							}
						}
					}
					// The unit is 0.1 to 0.2 left of the target, so it faces right (napr 2).
					if (transform.position.x>Etarget.position.x-0.2f ) 
					{
						if (transform.position.x<Etarget.position.x-0.1f)
						{
							if (transform.position.y<Etarget.position.y+0.1f)
							{
								if (transform.position.y>Etarget.position.y-0.1f)
								{
									if (pc.jastwalk==true)
									{
                                        anim.SetBool("Right",false);
                                        anim.SetBool("Left",false);
                                        anim.SetBool("Up",false);
                                        anim.SetBool("Down",false);
                                        
                                        anim.SetBool("dRight",true);
                                        
                                        pc.mp=pc.mp-10;
                                        pc.napr=2;
										
										pc.SKAZHI_SPIDU_STOP=1;
                                        EventID=2;
										}
									
								}
							}
						}
					}
				}
			}
			break;
		case 1:
			// State 1, the arrow fan. The damage and knockdown checks below change EventID, but
			// the rest of this case still runs this frame.
			pc.STOP=1;
			
			if (pc.haveadamage == true) 
				{
					EventID=5;
				}
				if (pc.keepdown==true) 
				{
					EventID=6;
				}
			if (pc.special == true) {				
					loaded = true;
				}
            // State 0 left the flag true, so the first frame here clears the movement and "u"
            // bools.
            if (SUPER_FPS_SAVER == true)
            {
                SUPER_FPS_SAVER = false;

                anim.SetBool("Down", false);
                anim.SetBool("Up", false);
                anim.SetBool("Left", false);
                anim.SetBool("Right", false);
                anim.SetBool("uDown", false);
                anim.SetBool("uUp", false);
                anim.SetBool("uLeft", false);
                anim.SetBool("uRight", false);
            }

				// While pc.USEsk3 is off, facing comes from angle. The ranges are [-45,45) right,
				// 45 or more or below -225 up, [-225,-135) left and [-135,-45) down. angle here is
				// whatever the last aimed shot of state 3 left.
				if (pc.USEsk3 == false) {
					loaded=false;
				if (angle >= -45 && angle < 45) {
					pc.napr = 2;
				}  
				if (angle >= 45 || angle < -225) {
					pc.napr = 1;
				} 
				if (angle >= -225 && angle < -135) {
					pc.napr = 4;
				} 
				if (angle >= -135 && angle < -45) {
					pc.napr = 3;
				} 
				// Setting a "u" bool sets the flag true again, so the next frame clears the bools
				// and sets one again.
				switch (pc.napr) {
				case 1 : 
                        anim.SetBool("uUp", true);
                        SUPER_FPS_SAVER = true;
                        break;
				case 2 : 
                        anim.SetBool("uRight", true);
                        SUPER_FPS_SAVER = true;
                        break;
				case 3 : 
                        anim.SetBool("uDown", true);
                        SUPER_FPS_SAVER = true;
                        break;
				case 4 : 
                        anim.SetBool("uLeft", true);
                        SUPER_FPS_SAVER = true;
                        break;	
				}
			}
				else{
                    // While pc.USEsk3 is on, the "s" bools are cleared and pc.special can arm the
                    // volley.
                    anim.SetBool("sDown", false);
                    anim.SetBool("sUp", false);
                    anim.SetBool("sLeft", false);
                    anim.SetBool("sRight", false);
                    if (pc.special == true)
					{
						loaded = true;
					}
				}
				// The whole fan spawns in a single frame. The angle is
				// (180/(arrowrainMAX+1))*arrowrainNOW - (napr-1)*90. With MAX 3 and napr 1 that
				// gives 45, 90 and 135 degrees. napr 2 shifts the fan by -90, giving -45, 0 and
				// 45.
				if (pc.special2 == true && loaded  == true) {
					while (arrowrainNOW<=arrowrainMAX) {
					// Each iteration uses one arrow of the first type that still has a count. When
					// all counts are 0, nothing spawns but the index still advances.
					if (poison_arrow_X>0)
					{
						GameObject arrowObj = (GameObject)Instantiate (Attakuyashaya_zona_poison, new Vector3 (-100, -100, 0), Quaternion.identity);
						// Every arrow starts at netarget's position, whatever the value passed to
						// Instantiate.
						arrowObj.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
						EBANY_UNTY = arrowObj;
						EBANY_UNTY.transform.rotation = Quaternion.Euler (0f, 0f, (180/(arrowrainMAX+1))*arrowrainNOW-((pc.napr-1)*90));
						arrowFLY arr = EBANY_UNTY.GetComponent<arrowFLY>();
				
						// The arrow takes its speed and range from PlayerControl, and its angle
						// matches its rotation.
						arr.speed_fly = pc.speed_fly;
						dalnostpolyota = pc.dalnostpolyota;
						arr.dalnostpolyota = dalnostpolyota;
						arr.angle = (180/(arrowrainMAX+1))*arrowrainNOW-((pc.napr-1)*90);
				
						poison_arrow_X--;
					}
					else if (fire_arrow_X>0)
					{
						GameObject arrowObj = (GameObject)Instantiate (Attakuyashaya_zona_fire, new Vector3 (-100, -100, 0), Quaternion.identity);
						arrowObj.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
						EBANY_UNTY = arrowObj;
						EBANY_UNTY.transform.rotation = Quaternion.Euler (0f, 0f, (180/(arrowrainMAX+1))*arrowrainNOW-((pc.napr-1)*90));
						arrowFLY arr = EBANY_UNTY.GetComponent<arrowFLY>();
                    
						arr.speed_fly = pc.speed_fly;
						dalnostpolyota = pc.dalnostpolyota;
						arr.dalnostpolyota = dalnostpolyota;
						arr.angle = (180/(arrowrainMAX+1))*arrowrainNOW-((pc.napr-1)*90);
                    
						fire_arrow_X--;
					}
					else if (simpl_arrow_X>0)
					{
						GameObject arrowObj = (GameObject)Instantiate (Attakuyashaya_zona, new Vector3 (-100, -100, 0), Quaternion.identity);
						arrowObj.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
						EBANY_UNTY = arrowObj;
						EBANY_UNTY.transform.rotation = Quaternion.Euler (0f, 0f, (180/(arrowrainMAX+1))*arrowrainNOW-((pc.napr-1)*90));
						arrowFLY arr = EBANY_UNTY.GetComponent<arrowFLY>();
                    
						arr.speed_fly = pc.speed_fly;
						dalnostpolyota = pc.dalnostpolyota;
						arr.dalnostpolyota = dalnostpolyota;
						arr.angle = (180/(arrowrainMAX+1))*arrowrainNOW-((pc.napr-1)*90);
                    
						simpl_arrow_X--;
					}
						arrowrainNOW++;
				}
					// arrowrainNOW now exceeds arrowrainMAX and is reset only on exit, so no
					// second volley fires in this state.
					loaded = false;
				}
			if (pc.STAP_ME == true) {
                    anim.SetBool("uDown", false);
                    anim.SetBool("uUp", false);
                    anim.SetBool("uLeft", false);
                    anim.SetBool("uRight", false);
					// Exit returns anim.speed to 1 and releases STOP before the state goes back to
					// 0.
					pc.SKAZHI_SPIDU_STOP=0;
					anim.speed=1;
					pc.STOP=0;
				arrowrainNOW=1;
				// The facing bool makes the top-of-Update check keep the unit in state 0.
				switch (pc.napr)
				{
				case 1:
					anim.SetBool("1Up",true);
					break;
				case 2:
					anim.SetBool("1Right",true);
					break;
				case 3:
					anim.SetBool("1Down",true);
					break;
				case 4:
					anim.SetBool("1Left",true);
					break;
				}
				
				EventID=0;
			}
				break;
		case 2:
			// State 2, the close move set up in state 0.
			if (pc.haveadamage == true) 
			{
				EventID=5;
			}
			if (pc.keepdown==true) 
			{
				EventID=6;
			}
            // State 0 left the flag true, so the first frame here clears the "d" bool it just set.
            // That bool stays true only until this frame.
            if (SUPER_FPS_SAVER == true)
            {
                SUPER_FPS_SAVER = false;
                anim.SetBool("dDown", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dRight", false);

            }
			if (pc.STAP_ME == true) {
			anim.SetBool("dDown",false);
				anim.SetBool("dUp",false);
				anim.SetBool("dLeft",false);
				anim.SetBool("dRight",false);
				pc.SKAZHI_SPIDU_STOP=0;
				// A zero Translate does not move the unit.
				transform.Translate (new Vector3 (0, 0, 0));
				switch (pc.napr)
				{
				case 1:
					anim.SetBool("1Up",true);
					break;
				case 2:
					anim.SetBool("1Right",true);
					break;
				case 3:
					anim.SetBool("1Down",true);
					break;
				case 4:
					anim.SetBool("1Left",true);
					break;
				}

				EventID=0;
			}

			break;
		case 3:
			// State 3, one aimed shot costing the 25 mana already paid.
			if (pc.haveadamage == true) 
			{
				EventID=5;
			}
			if (pc.keepdown==true) 
			{
				EventID=6;
			}
            if (SUPER_FPS_SAVER == true)
            {
                SUPER_FPS_SAVER = false;

                anim.SetBool("Down", false);
                anim.SetBool("Up", false);
                anim.SetBool("Left", false);
                anim.SetBool("Right", false);
                anim.SetBool("sDown", false);
                anim.SetBool("sUp", false);
                anim.SetBool("sLeft", false);
                anim.SetBool("sRight", false);
            }

			// While pc.USEsk1 is off, facing uses the same angle ranges as state 1. The angle is
			// the one left by the previous release, because it is recomputed only below.
			if (pc.USEsk1 == false) {
				loaded=false;
				if (angle >= -45 && angle < 45) {
					pc.napr = 2;
				}  
				if (angle >= 45 || angle < -225) {
					pc.napr = 1;
				} 
				if (angle >= -225 && angle < -135) {
					pc.napr = 4;
				} 
				if (angle >= -135 && angle < -45) {
					pc.napr = 3;
				} 
				switch (pc.napr) {
				case 1 : 
                        anim.SetBool("sUp", true);
                        SUPER_FPS_SAVER = true;
                        break;
				case 2 : 
                        anim.SetBool("sRight", true);
                        SUPER_FPS_SAVER = true;
                        break;
				case 3 : 
                        anim.SetBool("sDown", true);
                        SUPER_FPS_SAVER = true;
                        break;
				case 4 : 
                        anim.SetBool("sLeft", true);
                        SUPER_FPS_SAVER = true;
                        break;
				}
			}else{
                // While pc.USEsk1 is on, pc.special arms the shot.
                anim.SetBool("sDown", false);
                anim.SetBool("sUp", false);
                anim.SetBool("sLeft", false);
                anim.SetBool("sRight", false);
                if (pc.special == true)
				{
					loaded = true;
				}
			}
			if (pc.special2 == true && loaded  == true) {
				
				// The aim point is 0.1 below the target. Atan yields (-90,90) degrees, and 57.3
				// approximates 180/pi. Subtracting 180 when dx is negative maps the left half to
				// (-270,-90). For example, dx=-1 and dy=1 gives -45, then -225, which faces left.
				// With dx exactly 0, float division gives an infinity and Atan returns about +-90.
				if (Etarget.position.x-transform.position.x>=0)
				{
					angle = Mathf.Atan((Etarget.position.y-0.1f-transform.position.y)/(Etarget.position.x-transform.position.x))*57.3f;
				}
				else
				{
					angle = Mathf.Atan((Etarget.position.y-0.1f-transform.position.y)/(Etarget.position.x-transform.position.x))*57.3f-180;
				}
				if (poison_arrow_X>0)
				{
					GameObject arrowObj = (GameObject)Instantiate (Attakuyashaya_zona_poison, new Vector3 (-100, -100, 0), Quaternion.identity);
					arrowObj.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
					EBANY_UNTY = arrowObj;
					EBANY_UNTY.transform.rotation = Quaternion.Euler (0f, 0f, angle);
					arrowFLY arr = EBANY_UNTY.GetComponent<arrowFLY>();
					// The hit component on the arrow's attarr is told which unit fired it.
					melescriptP ms = arr.attarr.GetComponent<melescriptP>();
					ms.user=transform;
				
					arr.speed_fly = pc.speed_fly;
					dalnostpolyota = pc.dalnostpolyota;
					arr.dalnostpolyota = dalnostpolyota;
					arr.angle = angle;
				
					poison_arrow_X--;
				}
				else if (fire_arrow_X>0)
				{
					GameObject arrowObj = (GameObject)Instantiate (Attakuyashaya_zona_fire, new Vector3 (-100, -100, 0), Quaternion.identity);
					arrowObj.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
					EBANY_UNTY = arrowObj;
					EBANY_UNTY.transform.rotation = Quaternion.Euler (0f, 0f, angle);
					arrowFLY arr = EBANY_UNTY.GetComponent<arrowFLY>();
					melescriptP ms = arr.attarr.GetComponent<melescriptP>();
					ms.user=transform;
                    
					arr.speed_fly = pc.speed_fly;
					dalnostpolyota = pc.dalnostpolyota;
					arr.dalnostpolyota = dalnostpolyota;
					arr.angle = angle;
                    
					fire_arrow_X--;
				}
				else if (simpl_arrow_X>0)
				{
					GameObject arrowObj = (GameObject)Instantiate (Attakuyashaya_zona, new Vector3 (-100, -100, 0), Quaternion.identity);
					arrowObj.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
					EBANY_UNTY = arrowObj;
					EBANY_UNTY.transform.rotation = Quaternion.Euler (0f, 0f, angle);
					arrowFLY arr = EBANY_UNTY.GetComponent<arrowFLY>();
					melescriptP ms = arr.attarr.GetComponent<melescriptP>();
					ms.user=transform;
                    
					arr.speed_fly = pc.speed_fly;
					dalnostpolyota = pc.dalnostpolyota;
					arr.dalnostpolyota = dalnostpolyota;
					arr.angle = angle;
                    
					simpl_arrow_X--;
				}
				// Clearing loaded means each arming releases one arrow.
				loaded = false;
			}

			// Exit restores control and the facing bool, but does not reset anim.speed here.
			if (pc.STAP_ME == true) {
                anim.SetBool("sDown", false);
                anim.SetBool("sUp", false);
                anim.SetBool("sLeft", false);
                anim.SetBool("sRight", false);
				pc.SKAZHI_SPIDU_STOP=0;
				pc.STOP=0;
				EventID=0;
				switch (pc.napr)
				{
				case 1:
					anim.SetBool("1Up",true);
					break;
				case 2:
					anim.SetBool("1Right",true);
					break;
				case 3:
					anim.SetBool("1Down",true);
					break;
				case 4:
					anim.SetBool("1Left",true);
					break;
				}
			}
				break;
		case 5:
			// State 5, hit reaction. Movement is locked, and anim.speed is held at 1 every frame.
			pc.STOP=1;
			pc.SKAZHI_SPIDU_STOP=1;
			anim.speed=1;
            if (SUPER_FPS_SAVER == true)
            {
                SUPER_FPS_SAVER = false;

                anim.SetBool("hRight", false);
                anim.SetBool("hLeft", false);
                anim.SetBool("hUp", false);
                anim.SetBool("hDown", false);
                anim.SetBool("Right", false);
                anim.SetBool("Left", false);
                anim.SetBool("Up", false);
                anim.SetBool("Down", false);
                anim.SetBool("sRight", false);
                anim.SetBool("sLeft", false);
                anim.SetBool("sUp", false);
                anim.SetBool("sDown", false);
                anim.SetBool("dRight", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dDown", false);
            }

				// The ANIMOV offset from PlayerControl is applied on every frame of this state.
				transform.Translate (new Vector3 (pc.ANIMOV_X, pc.ANIMOV_Y, 0));
				// While pc.jastwalk is true, the first-step branch below repeats every frame.
				if (pc.jastwalk == true) {
				animirooyoos  = false;
				anim.speed=1;
				}
				
			// Facing down, the unit is pushed up, opposite its facing. The first step plus 10
			// counted steps of 0.03 total 0.33 units, after which STAP_HIM is set.
			if (pc.napr == 3) {
				if (animirooyoos  == false) {
					transform.Translate (new Vector3 (0, (0.03f), 0));
					anim.SetBool ("hDown", true);
                        SUPER_FPS_SAVER = true;
						animirooyoos = true;
					}
					else
					{
						if (posT<10)
						{
							posT++;
							transform.Translate (new Vector3 (0, (0.03f), 0));
						}
					else
					{
							STAP_HIM=true;
					}
				}
			}
			// The exit check is per direction, so it fires only if napr is unchanged since the
			// push began.
			if (pc.STAP_ME == true && STAP_HIM==true && pc.napr==3) 
			{
					STAP_HIM=false;
					anim.SetBool ("hDown", false);
					anim.SetBool ("hUp", false);
					anim.SetBool ("hLeft", false);
					anim.SetBool ("hRight", false);
					pc.STOP = 0;
					transform.Translate (new Vector3 (0, 0, 0));
					posT = 0;
					animirooyoos  = false;
					anim.SetBool ("1Down", true);
					pc.SKAZHI_SPIDU_STOP = 0;
					EventID=0;
			}

			// Facing up, the unit is pushed down in the same 11 steps.
			if (pc.napr == 1) {
				if (animirooyoos  == false) {
					transform.Translate (new Vector3 (0, (-0.03f), 0));
					anim.SetBool ("hUp", true);
                        SUPER_FPS_SAVER = true;
						animirooyoos = true;
				}
				else
				{
					if (posT<10)
					{
						posT++;
						transform.Translate (new Vector3 (0, (-0.03f), 0));
					}
					else
					{
						STAP_HIM=true;
					}
				}
			}
			// The exit for facing up restores the "1Up" bool.
			if (pc.STAP_ME == true && STAP_HIM==true && pc.napr==1) 
			{
				anim.SetBool ("hDown", false);
				anim.SetBool ("hUp", false);
				anim.SetBool ("hLeft", false);
				anim.SetBool ("hRight", false);
				pc.STOP = 0;
				transform.Translate (new Vector3 (0, 0, 0));
				posT = 0;
				animirooyoos  = false;
				anim.SetBool ("1Up", true);
				pc.SKAZHI_SPIDU_STOP = 0;
				EventID=0;
				STAP_HIM=false;
			}			
			// Facing left, the unit is pushed right.
			if (pc.napr == 4) {
				if (animirooyoos  == false) {
					transform.Translate (new Vector3 ((0.03f), 0, 0));
					anim.SetBool ("hLeft", true);
                        SUPER_FPS_SAVER = true;
						animirooyoos = true;
				}
				else
				{
					if (posT<10)
					{
						posT++;
						transform.Translate (new Vector3 ((0.03f), 0, 0));
					}
					else
					{
						STAP_HIM=true;
					}
				}
			}
			// The exit for facing left restores the "1Left" bool.
			if (pc.STAP_ME == true && STAP_HIM==true && pc.napr==4) 
			{
					STAP_HIM=false;
					anim.SetBool ("hDown", false);
					anim.SetBool ("hUp", false);
					anim.SetBool ("hLeft", false);
					anim.SetBool ("hRight", false);
					pc.STOP = 0;
					posT = 0;
					animirooyoos  = false;
					transform.Translate (new Vector3 (0, 0, 0));
					anim.SetBool ("1Left", true);
					pc.SKAZHI_SPIDU_STOP = 0;
					EventID=0;
			}			
			// Facing right, the unit is pushed left.
			if (pc.napr == 2) {
				if (animirooyoos  == false) {
					transform.Translate (new Vector3 ((-0.03f), 0, 0));
					anim.SetBool ("hRight", true);
                        SUPER_FPS_SAVER = true;
						animirooyoos = true;
				}
				else
				{
					if (posT<10)
					{
						posT++;
						transform.Translate (new Vector3 ((-0.03f), 0, 0));
					}
					else
					{
						STAP_HIM=true;
					}
				}
			}
			// The exit for facing right restores the "1Right" bool.
			if (pc.STAP_ME == true && STAP_HIM==true && pc.napr==2) 
			{
					STAP_HIM=false;
					anim.SetBool ("hDown", false);
					anim.SetBool ("hUp", false);
					anim.SetBool ("hLeft", false);
					anim.SetBool ("hRight", false);
					pc.STOP = 0;
					transform.Translate (new Vector3 (0, 0, 0));
					posT = 0;
					animirooyoos  = false;
					anim.SetBool ("1Right", true);
					pc.SKAZHI_SPIDU_STOP = 0;
					EventID=0;
			}
			break;
		
		case 6:
			// State 6, knockdown. There is no damage check here, so a hit does not interrupt it.
			// Each step is overPOW/100, and there are 16 steps in all. For example, overPOW 5
			// gives 0.05*16 = 0.8 units.
			pc.STOP=1;
			pc.SKAZHI_SPIDU_STOP=1;
            if (SUPER_FPS_SAVER == true)
            {
                SUPER_FPS_SAVER = false;
                anim.SetBool("fRight", false);
                anim.SetBool("fLeft", false);
                anim.SetBool("fUp", false);
                anim.SetBool("fDown", false);
                anim.SetBool("hRight", false);
                anim.SetBool("hLeft", false);
                anim.SetBool("hUp", false);
                anim.SetBool("hDown", false);
                anim.SetBool("Right", false);
                anim.SetBool("Left", false);
                anim.SetBool("Up", false);
                anim.SetBool("Down", false);
                anim.SetBool("sRight", false);
                anim.SetBool("sLeft", false);
                anim.SetBool("sUp", false);
                anim.SetBool("sDown", false);
                anim.SetBool("dRight", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dDown", false);
            }
			// Facing up, the unit plays fUp and moves down.
			if (pc.napr == 1) {
				if (animirooyoos  == false) {
					transform.Translate (new Vector3 (0, -overPOW/100, 0));
					anim.SetBool ("fUp", true);
                        SUPER_FPS_SAVER = true;
						animirooyoos = true;
				}
				else
				{
					if (posT<15)
					{
						posT++;
						transform.Translate (new Vector3 (0, -overPOW/100, 0));
					}
					else
					{
						STAP_HIM=true;
					}
				}

				// Here the exit needs only STAP_ME and STAP_HIM, since it sits inside the facing
				// block.
				if (pc.STAP_ME == true && STAP_HIM==true)
				{
					STAP_HIM=false;
					anim.SetBool("1Up",true);
					anim.SetBool("fDown",false);
					anim.SetBool("fUp",false);
					anim.SetBool("fLeft",false);
					anim.SetBool("fRight",false);
					pc.SKAZHI_SPIDU_STOP=0;
					pc.STOP=0;
					transform.Translate (new Vector3 (0, 0, 0));
					posT = 0;
					animirooyoos  = false;
					EventID=0;
				}
			}


			// Facing down, the unit plays fDown and moves up.
			if (pc.napr == 3) {
				if (animirooyoos  == false) {
					transform.Translate (new Vector3 (0, overPOW/100, 0));
					anim.SetBool ("fDown", true);
                        SUPER_FPS_SAVER = true;
						animirooyoos = true;
				}
				else
				{
						if (posT<15)
					{
						posT++;
						transform.Translate (new Vector3 (0, overPOW/100, 0));
					}
					else
					{
						STAP_HIM=true;
					}
				}
				if (pc.STAP_ME == true && STAP_HIM==true)
				{
					STAP_HIM=false;
					anim.SetBool("1Down",true);
					anim.SetBool("fDown",false);
					anim.SetBool("fUp",false);
					anim.SetBool("fLeft",false);
					anim.SetBool("fRight",false);
					pc.SKAZHI_SPIDU_STOP=0;
					pc.STOP=0;
					transform.Translate (new Vector3 (0, 0, 0));
					posT = 0;
					animirooyoos  = false;
					EventID=0;
				}
			}
			// Facing right, the unit plays fLeft, moves left and exits with 1Right.
			if (pc.napr == 2) {
				if (animirooyoos  == false) {
					transform.Translate (new Vector3 (-overPOW/100, 0, 0));
					anim.SetBool ("fLeft", true);
                        SUPER_FPS_SAVER = true;
						animirooyoos = true;
				}
				else
				{
						if (posT<15)
					{
						posT++;
						transform.Translate (new Vector3 (-overPOW/100, 0, 0));
					}
					else
					{
						STAP_HIM=true;
					}
				}
				if (pc.STAP_ME == true && STAP_HIM==true)
				{
					STAP_HIM=false;
					anim.SetBool("fDown",false);
					anim.SetBool("fUp",false);
					anim.SetBool("fLeft",false);
					anim.SetBool("fRight",false);
					pc.SKAZHI_SPIDU_STOP=0;
					pc.STOP=0;
					transform.Translate (new Vector3 (0, 0, 0));
					posT = 0;
					animirooyoos  = false;
					anim.SetBool("1Right",true);
					EventID=0;
				}
			}
			// Facing left, the unit plays fRight, moves right and exits with 1Left.
			if (pc.napr == 4) {
				if (animirooyoos  == false) {
					transform.Translate (new Vector3 (overPOW/100, 0, 0));
					anim.SetBool ("fRight", true);
                        SUPER_FPS_SAVER = true;
						animirooyoos = true;
				}
				else
				{
						if (posT<15)
					{
						posT++;
						transform.Translate (new Vector3 (overPOW/100, 0, 0));
					}
					else
					{
						STAP_HIM=true;
					}
				}
				if (pc.STAP_ME == true && STAP_HIM==true)
				{
					STAP_HIM=false;
					anim.SetBool("fDown",false);
					anim.SetBool("fUp",false);
					anim.SetBool("fLeft",false);
					anim.SetBool("fRight",false);
					pc.STOP=0;
					posT = 0;
					animirooyoos  = false;
					transform.Translate (new Vector3 (0, 0, 0));
					anim.SetBool("1Left",true);
					pc.SKAZHI_SPIDU_STOP=0;
					EventID=0;
				}
			}

	break;
		case 4:
			// State 4, re-entered every frame from the health check while hp is at or below 0. Its
			// clear block also clears the "1" bools.
			pc.STOP=1;
			pc.SKAZHI_SPIDU_STOP=1;
            if (SUPER_FPS_SAVER == true)
            {
                SUPER_FPS_SAVER = false;
                anim.SetBool("fRight", false);
                anim.SetBool("fLeft", false);
                anim.SetBool("fUp", false);
                anim.SetBool("fDown", false);
                anim.SetBool("hRight", false);
                anim.SetBool("hLeft", false);
                anim.SetBool("hUp", false);
                anim.SetBool("hDown", false);
                anim.SetBool("Right", false);
                anim.SetBool("Left", false);
                anim.SetBool("Up", false);
                anim.SetBool("Down", false);
                anim.SetBool("sRight", false);
                anim.SetBool("sLeft", false);
                anim.SetBool("sUp", false);
                anim.SetBool("sDown", false);
                anim.SetBool("dRight", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dDown", false);
                anim.SetBool("1Right", false);
                anim.SetBool("1Left", false);
                anim.SetBool("1Up", false);
                anim.SetBool("1Down", false);
            }
			// A fallen dead unit gets exactly one "4" bool, chosen by facing. A fallen unit that
			// is not dead gets all four cleared.
			if (pc.fallen==true)
			{
				if (pc.dead==true)
				{
					switch(pc.napr)
					{
					case 1:
                            anim.SetBool("4Up",true);
                            anim.SetBool("4Left",false);
                            anim.SetBool("4Right",false);
                            anim.SetBool("4Down",false);
                            break;
					case 2:
                            anim.SetBool("4Up",false);
                            anim.SetBool("4Left",false);
                            anim.SetBool("4Right",true);
                            anim.SetBool("4Down",false);
                            break;
					case 3:
                            anim.SetBool("4Up",false);
                            anim.SetBool("4Left",false);
                            anim.SetBool("4Right",false);
                            anim.SetBool("4Down",true);
                            break;
					case 4:
                            anim.SetBool("4Up",false);
                            anim.SetBool("4Left",true);
                            anim.SetBool("4Right",false);
                            anim.SetBool("4Down",false);
                            break;
					}
				}
				else
				{
                    anim.SetBool("4Right", false);
                    anim.SetBool("4Left", false);
                    anim.SetBool("4Up", false);
                    anim.SetBool("4Down", false);
                }
			}
			else
			{
				// A dead unit that is neither fallen nor kept down plays the "f" pose for its
				// facing, and the flag is set true again.
				if (pc.keepdown==false)
				{
				if (pc.dead==true)
				{
					switch (pc.napr)
					{
			 			
					case 1 :
						anim.SetBool("fUp",true);
                            SUPER_FPS_SAVER = true;
                            break;
					case 2 :
						anim.SetBool("fRight",true);
                            SUPER_FPS_SAVER = true;
                            break;
					case 3: 
						anim.SetBool("fDown",true);
                            SUPER_FPS_SAVER = true;
                            break;
					case 4: 
						anim.SetBool("fLeft",true);
                            SUPER_FPS_SAVER = true;
                            break;
					}
				}
				}
			}
			// Exit restores control. If hp is still at or below 0, the next frame's health check
			// puts the unit back in state 4.
			if (pc.STAP_ME == true)
			{
				switch (pc.napr)
				{
				case 1:
					anim.SetBool("1Up",true);
					break;
				case 2:
					anim.SetBool("1Right",true);
					break;
				case 3:
					anim.SetBool("1Down",true);
					break;
				case 4:
					anim.SetBool("1Left",true);
					break;
				}
				anim.SetBool("4Down",false);
				anim.SetBool("4Up",false);
				anim.SetBool("4Left",false);
				anim.SetBool("4Right",false);
				pc.SKAZHI_SPIDU_STOP=0;
				pc.STOP=0;
				EventID=0;
			}
			break;

		}
	}
}
