/*
 * Runs one character's wizard behaviour as a per-frame state machine on EventID, using the
 * Animator, PlayerControl, EnemyAI and gameobjscript on the same object and a charflood found on
 * CONC. Each Update first runs a frame-counted sound timer and rescales rashwav. It then forces
 * state 0 or 4 from the idle-facing bools and hp, and runs the case for the current EventID. State
 * 0 either follows PlayerControl's skill flags or, off player control, rolls a random number each
 * frame to choose a shield, bolt or skill3 cast. States 1 to 6 go back to 0 once pc.STAP_ME is
 * set; state 6 must also finish its knockback. Animation is driven through Animator bool
 * parameters named by an action prefix and a direction.
 */
using UnityEngine;
using System;

public class AIwizard1 : MonoBehaviour {
public Transform rashwav;
/// <summary>
/// States: -1 waits for pc.jastwalk, 0 idles and picks actions, 1 shield cast, 2 bolt cast, 3
/// skill3 cast, 4 dead, 5 entered on pc.haveadamage, 6 knockback entered on pc.keepdown.
/// </summary>
public int EventID = 0;

public bool celyoos = true;
private bool stackdeb = false;
public Transform Etarget;
/// <summary>
/// Drawn each frame in state 0 while off player control; its value selects the action.
/// </summary>
public int randomN=0;
/// <summary>
/// True once the first knockback step of state 6 has run; cleared when state 6 ends.
/// </summary>
public bool animirooyoos;
/// <summary>
/// Size of each knockback step in state 6 is overPOW/100 units.
/// </summary>
public float overPOW;
/// <summary>
/// Set when the state-6 knockback has used up its steps; state 6 ends only when this and pc.STAP_ME
/// are both true.
/// </summary>
public bool STAP_HIM;
/// <summary>
/// Gates the bulk Animator bool reset in states 4 to 6. State 0 sets it, so the reset runs on entry
/// and clears it. Raising a direction bool in those states sets it again, so the reset runs once
/// more on the next frame.
/// </summary>
public bool SUPER_FPS_SAVER;
/// <summary>
/// Counts knockback steps after the first one in state 6, from 0 up to 15; reset to 0 when the
/// state ends.
/// </summary>
public int posT;
public GameObject EBANY_UNTY;
public bool loaded;
/// <summary>
/// Overwritten from pc.dalnostpolyota every frame, so a value set in the Inspector does not last
/// past the first Update.
/// </summary>
public float dalnostpolyota = 70;
/// <summary>
/// Prefab spawned for each bolt; it needs an arrowFLY whose attarr has a melescriptP, or the setup
/// after Instantiate throws.
/// </summary>
public GameObject Attakuyashaya_zona;
private int fps_saver_countdown;
/// <summary>
/// Bolt rotation in degrees about z; it keeps its previous value when pc.napr is not 1 to 4.
/// </summary>
public float angle;
/// <summary>
/// Passed to each bolt, and multiplied by pc.dalnostpolyota-20 to give the bolt's casting reach in
/// state 0.
/// </summary>
public float speed_fly = 0.06f;

public GameObject wavesound;
public bool wavevkl;
public bool wavedes;
/// <summary>
/// Frames left before wavesound is switched off.
/// </summary>
public int wavetime=0;
private bool circle = true;
public Transform target;
public Transform netarget;
/// <summary>
/// Shield recipient. One shield cast consumes it by setting it to null; while it is null, a shield
/// roll sets pc.needFrend instead.
/// </summary>
public Transform frendTarget;
/// <summary>
/// Must carry a charflood, whose allwizard_att_speed is added to the casting animation speed.
/// </summary>
public Transform CONC;
public string gg;
public Sprite rend;
public GameObject chr;
PlayerControl pc;
public Transform userforarrow;//то кто пустил стрелу 
	void Start () {
	
	}
	

/// <summary>
/// Runs in a fixed order each frame: sound timer, scale and speed, the state overrides, then the
/// current state's case.
/// </summary>
void Update () {
	// While wavedes stays true the trigger repeats every frame, so wavetime keeps resetting to 200
	// and the sound stays on.
	if(wavedes)
	{
		wavevkl=true;
	}
	if(wavevkl)
	{
		wavesound.SetActive(true);
		wavetime=200;
		wavevkl=false;
	}
	// The trigger frame also counts down, so 200 becomes 199 at once. wavesound is switched off on
	// the 200th frame after the last trigger.
	if(wavetime>0)
	{
	wavetime--;
	}
	else
	{
	wavesound.SetActive(false);
	}

	// All of these components are looked up anew every frame and must be present.
	Animator anim = GetComponent<Animator>();
	PlayerControl pc = GetComponent<PlayerControl>();	
	charflood chfl = CONC.GetComponent<charflood>();

	dalnostpolyota = pc.dalnostpolyota;
	// Both axes get 2 + pc.sk3up/2 + pc.intl/50; for example, sk3up 4 and intl 100 give 2 + 2 + 2
	// = 6.
	rashwav.transform.localScale = new Vector2(2+pc.sk3up/2+pc.intl/50,2+pc.sk3up/2+pc.intl/50);
	// Recomputed only while pc.SKAZHI_SPIDU_STOP is 1; otherwise anim.speed keeps its last value.
	if(pc.SKAZHI_SPIDU_STOP==1){
	anim.speed  =  1+pc.agi/100 + pc.attakspeed+chfl.allwizard_att_speed;}
	// A player-controlled character in state 1, 2 or 3 that can walk again drops to idle at once,
	// facing pc.napr (1 up, 2 right, 3 down, 4 left).
	if(pc.incontrol&&EventID<4&&EventID!=0&& pc.jastwalk)
	{	
	EventID=0;
		switch(pc.napr)
		{
		case 1:
		anim.SetBool ("1Up",true);
		break;
		case 2:
		anim.SetBool ("1Right",true);
		break;
		case 3:
		anim.SetBool ("1Down",true);
		break;
		case 4:
		anim.SetBool ("1Left",true);
		break;
		}	
	}
	// Any idle-facing bool still true forces state 0 before the switch, whatever state was set.
	// Case 0 clears these bools only while pc.jastwalk is true.
	if(anim.GetBool("1Up")||anim.GetBool("1Down")||anim.GetBool("1Left")||anim.GetBool("1Right")){EventID=0;}
	 // Checked after that, before the switch, every frame, so while hp stays at or below zero any
	 // exit from state 4 is undone on the next frame.
	 if(pc.hp<=0)
	{
	EventID=4;
	pc.dead=true;
	}
	// Uses speed 1 while skill 1 or 3 is in use and 3 otherwise, decided each frame.
	if (pc.USEsk1 || pc.USEsk3) { pc.playerSpeed = 1; } else { pc.playerSpeed = 3; }
	gameobjscript gos = GetComponent<gameobjscript>();
	EnemyAI ai = GetComponent<EnemyAI>();
	if (EventID != 1 && stackdeb)
	{
		anim.SetBool("dRight", false);
		anim.SetBool("dLeft", false);
		anim.SetBool("dUp", false);
		anim.SetBool("dDown", false);
	}
	switch(EventID)
	{
	// Stays here until pc.jastwalk, then enters the normal idle state.
	case -1:
	if(pc.jastwalk){EventID=0;}
	break;
	case 0://новая жизнь 
	// Arms the bulk Animator reset for whichever of states 4 to 6 comes next.
	SUPER_FPS_SAVER = true;
	if(pc.jastwalk)
	{
	anim.SetBool ("1Right",false);
	anim.SetBool ("1Left",false);
	anim.SetBool ("1Up",false);
	anim.SetBool ("1Down",false);
	}
	// Off player control, randomN comes from Random.Range(-250,12), whose int upper bound is
	// excluded: 262 values. Shield needs -250 to -246 (5 values), skill3 needs exactly 0, and the
	// bolt needs 2 to 11 (10 values). The rest choose nothing.
	if(!pc.incontrol)
	{
	//переменная
	randomN =UnityEngine.Random.Range(-250,12);
	if(pc.jastwalk)pc.STOP=0;
	STAP_HIM=false;
	//перенести цели из танкового в волшебный для ДЕБАГА
	Etarget=ai.target;
	//для быстрых танкуевов
	if(Etarget == pc.personalFLAG)
	{
		// -1000 forces the shield branch and rules out skill3 and the bolt while the target is
		// pc.personalFLAG.
		randomN=-1000;
	}
	anim.SetBool ("fDown",false);
	anim.SetBool ("fUp",false);
	anim.SetBool ("fLeft",false);
	anim.SetBool ("fRight",false);

	if(randomN<-245 && pc.mp>20 && pc.sk2up>=0) // электрический щит
		{
		
		if(frendTarget!=null)
		{
			if(pc.jastwalk)
			{
				PlayerControl frendPC = frendTarget.GetComponent<PlayerControl>();

				// Adds 5 + 8*sk2up to the friend's shield, e.g. sk2up 2 gives 21. The cast costs
				// 20 mp, and a further shield needs a new frendTarget.
				frendPC.shield_baff = (frendPC.shield_baff+5+pc.sk2up*8);
				frendPC.recolsield=true;
				frendTarget=null;
				pc.SKAZHI_SPIDU_STOP=1;
				anim.SetBool ("Right",false);
				anim.SetBool ("Left",false);
				anim.SetBool ("Up",false);
				anim.SetBool ("Down",false);
				// dUp is raised only for this frame; case 1 clears it on the next one.
				anim.SetBool ("dUp",true);
				pc.mp-=20;
				EventID=1;//EventID to change
			}
		}
		else
		{
		pc.needFrend=true;	
		}
	}
// Skill3 fires only when Etarget is within ±0.36 of this character on both axes; it costs 100 mp
// and skill3 is cleared by case 3 on the next frame.
if(randomN==0 && pc.mp>100 && pc.sk3up>=0)
{
		if(base.transform.position.x > Etarget.position.x-0.36f)
		{
			if(base.transform.position.x < Etarget.position.x+0.36f)
			{
					if(base.transform.position.y < Etarget.position.y+0.36f)
					{
						if(base.transform.position.y > Etarget.position.y-0.36f)      		//каст если враг на этой линии х
						{
						if(pc.jastwalk){
						
						anim.SetBool ("Right",false);
						anim.SetBool ("Left",false);
						anim.SetBool ("Up",false);
						anim.SetBool ("Down",false);
						anim.SetBool ("skill3",true);
						pc.mp-=100;
						pc.STOP=1;
						EventID=3;//EventID to change
						}
						else
						{}
						}
					}
			}
		}
	}
	//-------------------------------------------- каст болта---------------------------------------------
if(randomN>1 && pc.mp>15 && Etarget.tag == "Enemy")//
	{
		// Bolt reach is (pc.dalnostpolyota-20)*speed_fly, e.g. (70-20)*0.06 = 3 units. Here the
		// target is in the same column (±0.1) and 0.1 to reach above, so the bolt goes up (napr
		// 1). The four regions below do not overlap, so at most one bolt and one 15 mp charge
		// happen per frame.
		if(base.transform.position.x > Etarget.position.x-0.1f)
		{
			if(base.transform.position.x < Etarget.position.x+0.1f)
			{
					if(base.transform.position.y > Etarget.position.y -  (pc.dalnostpolyota-20)*speed_fly)
					{
						if(base.transform.position.y < Etarget.position.y -0.1f)      			//каст если враг на этой линии х
						{
							if(pc.jastwalk)
							{
							
							anim.SetBool ("Right",false);
							anim.SetBool ("Left",false);
							anim.SetBool ("Up",false);
							anim.SetBool ("Down",false);
								anim.SetBool ("sUp",true);
								pc.SKAZHI_SPIDU_STOP=1;
								pc.mp-=15;
								pc.napr = 1;
								EventID=2;//EventID to change
							}
							else
							{
							}
						}
					}
			}
		}
		// Target below in the same column: cast down, napr 3.
		if(base.transform.position.x > Etarget.position.x-0.1f)
		{
			if(base.transform.position.x < Etarget.position.x+0.1f)
			{
					if(base.transform.position.y < Etarget.position.y + (pc.dalnostpolyota-20)*speed_fly)
					{
						if(base.transform.position.y > Etarget.position.y +0.1f)      			//каст если враг на этой линии х
						{
							if(pc.jastwalk)
							{
							
							anim.SetBool ("Right",false);
							anim.SetBool ("Left",false);
							anim.SetBool ("Up",false);
							anim.SetBool ("Down",false);
								anim.SetBool ("sDown",true);
								pc.mp-=15;
								pc.napr = 3;
								pc.SKAZHI_SPIDU_STOP=1;
								EventID=2;//EventID to change
							}	
							else
							{
							}
						}
					}
			}
		}
		
		// Target to the left on the same row: cast left, napr 4.
		if(base.transform.position.x > Etarget.position.x+0.1f)
		{
				if(base.transform.position.x < Etarget.position.x + (pc.dalnostpolyota-20)*speed_fly)
				{
					if(base.transform.position.y < Etarget.position.y + 0.1f)
					{
						if(base.transform.position.y > Etarget.position.y -0.1f)      			//каст если враг на этой линии х
						{	
							if(pc.jastwalk)
							{
							
							anim.SetBool ("Right",false);
							anim.SetBool ("Left",false);
							anim.SetBool ("Up",false);
							anim.SetBool ("Down",false);
							anim.SetBool ("sLeft",true);
							pc.mp-=15;
							pc.napr= 4;
							pc.SKAZHI_SPIDU_STOP=1;
							EventID=2;//EventID to change
							}
							else
							{
							}
						}
					}
				}
		}
		// Target to the right on the same row: cast right, napr 2.
		if(base.transform.position.x > Etarget.position.x -  (pc.dalnostpolyota-20)*speed_fly)
		{
			if(base.transform.position.x < Etarget.position.x -0.1f)
			{
					if(base.transform.position.y < Etarget.position.y + 0.1f)
					{
						if(base.transform.position.y > Etarget.position.y -0.1f)      			//каст если враг на этой линии х
						{
							if(pc.jastwalk)
							{
							
							anim.SetBool ("Right",false);
							anim.SetBool ("Left",false);
							anim.SetBool ("Up",false);
							anim.SetBool ("Down",false);
							anim.SetBool ("sRight",true);
							pc.mp-=15;
							pc.napr =2;
							pc.SKAZHI_SPIDU_STOP=1;
							EventID=2;//EventID to change
							}
							else
							{
							}
						}
					}
			}
		}
	}

	// Skill flags override any random choice made this frame, keeping its mp cost; the later
	// assignment wins, so USEsk2 beats USEsk1, which beats USEsk3.
	if(pc.USEsk3)
	{
	EventID=3;
	}

	if(pc.USEsk1)
	{
	EventID=2;
	}

	if(pc.USEsk2)
	{
	EventID=1;
	}
	}
	break;
				



	// keepdown is checked after haveadamage, so it wins when both are set. The resets below still
	// run on the frame of the switch.
	case 1:
		if(pc.haveadamage){EventID=5;}
		if(pc.keepdown){EventID=6;}
	pc.STOP=1;
	

	anim.SetBool ("dUp",false);
	anim.SetBool ("Right",false);
	anim.SetBool ("Left",false);
	anim.SetBool ("Up",false);
	anim.SetBool ("Down",false);
		// pc.STAP_ME ends the cast: STOP and SKAZHI_SPIDU_STOP return to 0 and the idle bool for
		// pc.napr is raised.
		if(pc.STAP_ME)
		{
		anim.SetBool ("dUp",false);
		pc.SKAZHI_SPIDU_STOP=0;
		pc.STOP=0;
			switch(pc.napr)
			{
			case 1:
				anim.SetBool ("1Up",true);
			break;
			case 2:
				anim.SetBool ("1Right",true);
			break;
			case 3:
				anim.SetBool ("1Down",true);
			break;
			case 4:
				anim.SetBool ("1Left",true);
			break;
			}
		EventID=0;
		}
	break;
				

	case 2:
		if(pc.haveadamage){EventID=5;}
		if(pc.keepdown){EventID=6;}
		// loaded survives across frames only while pc.USEsk1 holds. Otherwise it is cleared every
		// frame, so pc.special and pc.special2 must arrive in the same frame for a bolt to fire.
		if(!pc.USEsk1){loaded=false;}
		else
		{
		anim.SetBool ("sDown",false);
		anim.SetBool ("sUp",false);
		anim.SetBool ("sLeft",false);
		anim.SetBool ("sRight",false);
		}//если скиллу отщелкнулась анимация отключается веракотсь если произошел выброс стрелы вышла законом
		// special is read before special2, so both being true in one frame fires in that frame.
		if(pc.special){loaded=true;}
		if(pc.special2 && loaded)
		{
			// Spawned off-screen, then moved to netarget; loaded is cleared below, so each loading
			// fires one bolt.
			GameObject arrow = Instantiate(Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
			arrow.transform.position = new Vector3 (netarget.position.x, netarget.position.y, 0);
			
			EBANY_UNTY = arrow;
		
			// napr 1 gives 90°, 2 gives 0°, 3 gives -90°, 4 gives -180°.
			switch(pc.napr){
			case 1:
				angle = 90.0f;
				break;
			case 2:
				angle = 0.0f;
				break;
			case 3:
			angle = -90.0f;
				break;
			case 4:
			angle = -180.0f;
				break;
			}
			
			EBANY_UNTY.transform.rotation = Quaternion.Euler (0, 0, angle);
			loaded =false;
			arrowFLY ar = EBANY_UNTY.GetComponent<arrowFLY>();
			// Gives the bolt's melescriptP this transform as its user.
			melescriptP mel = ar.attarr.GetComponent<melescriptP>();
			//передаем кто выбросил стрелу
			mel.user=this.transform;
			ar.speed_fly = speed_fly;
				ar.dalnostpolyota = pc.dalnostpolyota;
				ar.angle = angle;
		}	



		if(pc.STAP_ME)
		{
			anim.SetBool ("sDown",false);
								anim.SetBool ("sUp",false);
								anim.SetBool ("sLeft",false);
								anim.SetBool ("sRight",false);
			pc.SKAZHI_SPIDU_STOP=0;
					pc.STOP=0;
			switch(pc.napr)
			{
			case 1:
				anim.SetBool ("1Up",true);
			break;
			case 2:
				anim.SetBool ("1Right",true);
			break;
			case 3:
				anim.SetBool ("1Down",true);
			break;
			case 4:
				anim.SetBool ("1Left",true);
			break;
			}
		EventID=0;
		}
	break;

				
//скилл 3 сегодня вечером танго  --------------------------------------------------------------------3 skill-----------------------------------------------     
	case 3:
		// Skill3 holds the character still until pc.STAP_ME.
		if(pc.haveadamage){EventID=5;}
		if(pc.keepdown){EventID=6;}
	anim.SetBool ("Right",false);
	anim.SetBool ("Left",false);
	anim.SetBool ("Up",false);
	anim.SetBool ("Down",false);
	anim.SetBool ("skill3",false);
	pc.SKAZHI_SPIDU_STOP=1;
	pc.STOP=1;
	// chr follows gos.target on every frame of the cast.
	chr = gos.target;
	
	if(pc.USEsk3){anim.SetBool ("skill3",false);}

	if(pc.STAP_ME)
		{
		anim.SetBool ("skill3",false);
		pc.SKAZHI_SPIDU_STOP=0;
		pc.STOP=0;
			switch(pc.napr)
			{
			case 1:
				anim.SetBool ("1Up",true);
			break;
			case 2:
				anim.SetBool ("1Right",true);
			break;
			case 3:
				anim.SetBool ("1Down",true);
			break;
			case 4:
				anim.SetBool ("1Left",true);
			break;
			}
		EventID=0;
		}
	break;

//----------------------------------------------------------5 RAN ПРОиГРЫШ-------------------------------------------------------------        
	case 5:
	
	// The character is held still while being moved each frame by pc.ANIMOV_X and pc.ANIMOV_Y.
	pc.STOP=1;
	pc.SKAZHI_SPIDU_STOP=1;
	if(SUPER_FPS_SAVER)
	{	
	SUPER_FPS_SAVER=false;
	anim.SetBool ("hRight",false);
	anim.SetBool ("hLeft",false);
	anim.SetBool ("hUp",false);
	anim.SetBool ("hDown",false);
	anim.SetBool ("Right",false);
	anim.SetBool ("Left",false);
	anim.SetBool ("Up",false);
	anim.SetBool ("Down",false);
	anim.SetBool ("sRight",false);
	anim.SetBool ("sLeft",false);
	anim.SetBool ("sUp",false);
	anim.SetBool ("sDown",false);
	anim.SetBool ("dRight",false);
	anim.SetBool ("dLeft",false);
	anim.SetBool ("dUp",false);
	anim.SetBool ("dDown",false);
	anim.SetBool ("skill3",false);
	}
	transform.Translate(new Vector3(pc.ANIMOV_X,pc.ANIMOV_Y,0)) ;
		//Animation ANIMIROOYEM
	if(!pc.haveadamage){
	switch(pc.napr)
		{
		case 1:
		anim.SetBool ("hUp",true);
		SUPER_FPS_SAVER=true;
		break;
		case 2:
		anim.SetBool ("hRight",true);
		SUPER_FPS_SAVER=true;
		break;
		case 3:
		anim.SetBool ("hDown",true);
		SUPER_FPS_SAVER=true;
		break;
		case 4:
		anim.SetBool ("hLeft",true);
		SUPER_FPS_SAVER=true;
		break;
		}
	}//Animation ANIMIROOYEM	
		
		if(pc.STAP_ME)
		{
		anim.SetBool ("hDown",false);
		anim.SetBool ("hUp",false);
		anim.SetBool ("hLeft",false);
		anim.SetBool ("hRight",false);
		pc.SKAZHI_SPIDU_STOP=0;
		pc.STOP=0;
			
			switch(pc.napr)
			{
			case 1:
				anim.SetBool ("1Up",true);
			break;
			case 2:
				anim.SetBool ("1Right",true);
			break;
			case 3:
				anim.SetBool ("1Down",true);
			break;
			case 4:
				anim.SetBool ("1Left",true);
			break;
			}
		EventID=0;
		}
	break;
//------------------------------------------------------------------после удара------------------------------------------------------------
	case 6:
	
	// Knockback pushes the character opposite its facing in 16 steps of overPOW/100: the first
	// frame plus 15 counted by posT. For example, overPOW 50 gives 0.5 per step and 8 units in
	// all, moved in local space.
	pc.STOP=1;
	pc.SKAZHI_SPIDU_STOP=1;

		if(SUPER_FPS_SAVER)
		{	
		SUPER_FPS_SAVER=false;
		anim.SetBool ("fRight",false);
		anim.SetBool ("fLeft",false);
		anim.SetBool ("fUp",false);
		anim.SetBool ("fDown",false);
		anim.SetBool ("hRight",false);
		anim.SetBool ("hLeft",false);
		anim.SetBool ("hUp",false);
		anim.SetBool ("hDown",false);
		anim.SetBool ("Right",false);
		anim.SetBool ("Left",false);
		anim.SetBool ("Up",false);
		anim.SetBool ("Down",false);
		anim.SetBool ("sRight",false);
		anim.SetBool ("sLeft",false);
		anim.SetBool ("sUp",false);
		anim.SetBool ("sDown",false);
		anim.SetBool ("skill3",false);
		}
	// Facing up (napr 1): pushed down along y, playing fUp.
	if(pc.napr==1)
	{
	//анимация отлетевания вверх
		if(!animirooyoos){base.transform.Translate(new Vector3(0,-overPOW/100,0)) ;anim.SetBool ("fUp",true);SUPER_FPS_SAVER=true;animirooyoos=true;}
		else
		{	
			if(posT<15)
			{
			posT++;
			base.transform.Translate(new Vector3(0,-overPOW/100,0)) ;
			}
			else{STAP_HIM=true;}
		}
	
		// Leaves only when the steps are used up and pc.STAP_ME is set; resets posT and
		// animirooyoos for the next knockback.
		if(pc.STAP_ME && STAP_HIM)
		{
		STAP_HIM=false;
		anim.SetBool ("1Up",true);
		anim.SetBool ("fDown",false);
		anim.SetBool ("fUp",false);
		anim.SetBool ("fLeft",false);
		anim.SetBool ("fRight",false);
		pc.SKAZHI_SPIDU_STOP=0;
		pc.STOP=0;
		base.transform.Translate(new Vector3(0,0,0)) ;
		posT=0;
		animirooyoos=false;
		EventID=0;
		}
	}
	// Facing down: pushed up along y.
	if(pc.napr==3)
	{
	//анимация отлетевания
	if(!animirooyoos){base.transform.Translate(new Vector3(0,overPOW/100,0)) ;anim.SetBool ("fDown",true);SUPER_FPS_SAVER=true;animirooyoos=true;}
	else{
		if(posT<15)
		{
			posT++;
			base.transform.Translate(new Vector3(0,overPOW/100,0)) ;
		}
		else{STAP_HIM=true;}
	}
	
		if(pc.STAP_ME && STAP_HIM)
		{
		STAP_HIM=false;
		anim.SetBool ("fDown",false);
		anim.SetBool ("fUp",false);
		anim.SetBool ("fLeft",false);
		anim.SetBool ("fRight",false);
		pc.SKAZHI_SPIDU_STOP=0;
		pc.STOP=0;
		base.transform.Translate(new Vector3(0,0,0)) ;
		posT=0;
		animirooyoos=false;
		anim.SetBool ("1Down",true);
		EventID=0;
		}
	}

	// Facing right: pushed left along x; the exit raises 1Right.
	if(pc.napr==2)
	{
	//анимация отлетевания
		if(!animirooyoos){base.transform.Translate(new Vector3(-overPOW/100,0,0)) ;anim.SetBool ("fLeft",true);SUPER_FPS_SAVER=true;animirooyoos=true;}
		else{
			if(posT<15)
			{
			posT++;
			base.transform.Translate(new Vector3(-overPOW/100,0,0)) ;
			}
			else{STAP_HIM=true;}
		}
		if(pc.STAP_ME && STAP_HIM)
		{
		STAP_HIM=false;
		anim.SetBool ("fDown",false);
		anim.SetBool ("fUp",false);
		anim.SetBool ("fLeft",false);
		anim.SetBool ("fRight",false);
		pc.SKAZHI_SPIDU_STOP=0;
		pc.STOP=0;
		base.transform.Translate(new Vector3(0,0,0)) ;
		posT=0;
		animirooyoos=false;
		anim.SetBool ("1Right",true);
		EventID=0;
		}
	}

	// Facing left: pushed right along x.
	if(pc.napr==4)
	{
	//анимация отлетевания
	if(!animirooyoos){base.transform.Translate(new Vector3(overPOW/100,0,0)) ;anim.SetBool ("fRight",true);SUPER_FPS_SAVER=true;animirooyoos=true;}
		else{
			if(posT<15)
			{
			posT++;
			base.transform.Translate(new Vector3(overPOW/100,0,0)) ;
			}
		else{STAP_HIM=true;}
		}	
		if(pc.STAP_ME && STAP_HIM)
		{
		STAP_HIM=false;
		anim.SetBool ("fDown",false);
		anim.SetBool ("fUp",false);
		anim.SetBool ("fLeft",false);
		anim.SetBool ("fRight",false);
		pc.STOP=0;
		posT=0;
		animirooyoos=false;
		base.transform.Translate(new Vector3(0,0,0)) ;
		anim.SetBool ("1Left",true);
		pc.SKAZHI_SPIDU_STOP=0;
		EventID=0;
		}
	}
	break;
	case 4:
	//выставляем аним на да 
	pc.STOP=1;
	pc.SKAZHI_SPIDU_STOP=1;
	// The entry reset also clears the idle-facing bools, so the check before the switch no longer
	// forces state 0.
	if(SUPER_FPS_SAVER)
		{	
		
		anim.SetBool ("fRight",false);
		anim.SetBool ("fLeft",false);
		anim.SetBool ("fUp",false);
		anim.SetBool ("fDown",false);
		anim.SetBool ("hRight",false);
		anim.SetBool ("hLeft",false);
		anim.SetBool ("hUp",false);
		anim.SetBool ("hDown",false);
		anim.SetBool ("Right",false);
		anim.SetBool ("Left",false);
		anim.SetBool ("Up",false);
		anim.SetBool ("Down",false);
		anim.SetBool ("sRight",false);
		anim.SetBool ("sLeft",false);
		anim.SetBool ("sUp",false);
		anim.SetBool ("sDown",false);
		SUPER_FPS_SAVER=false;
		anim.SetBool ("skill3",false);
		anim.SetBool ("1Right",false);
		anim.SetBool ("1Left",false);
		anim.SetBool ("1Up",false);
		anim.SetBool ("1Down",false);
		}

		// Once pc.fallen, exactly one 4 bool, the one for pc.napr, is set while dead; if not dead,
		// all four are cleared.
		if(pc.fallen)
		{
			if(pc.dead)
			{
			switch(pc.napr)
				{
				case 1:
				anim.SetBool ("4Up",true);
				anim.SetBool ("4Left",false);
				anim.SetBool ("4Right",false);
				anim.SetBool ("4Down",false);
				break;

				case 2:
				anim.SetBool ("4Up",false);
				anim.SetBool ("4Left",false);
				anim.SetBool ("4Right",true);
				anim.SetBool ("4Down",false);
				break;

				case 3:
				anim.SetBool ("4Up",false);
				anim.SetBool ("4Left",false);
				anim.SetBool ("4Right",false);
				anim.SetBool ("4Down",true);
				break;

				case 4:
				anim.SetBool ("4Up",false);
				anim.SetBool ("4Left",true);
				anim.SetBool ("4Right",false);
				anim.SetBool ("4Down",false);
				break;

				}
			}
			else
			{
			anim.SetBool ("4Right",false);
			anim.SetBool ("4Left",false);
			anim.SetBool ("4Up",false);
			anim.SetBool ("4Down",false);
			}
		}
		else
		{
			// Before falling, a dead character that is not held down shows the f bool for pc.napr,
			// raised again after each reset.
			if(!pc.keepdown&&pc.dead)
			{	
				switch(pc.napr)
				{
				case 1:
				anim.SetBool ("fUp",true);
				SUPER_FPS_SAVER=true;
				break;
				case 2:
				anim.SetBool ("fRight",true);
				SUPER_FPS_SAVER=true;
				break;
				case 3:
				anim.SetBool ("fDown",true);
				SUPER_FPS_SAVER=true;
				break;
				case 4:
				anim.SetBool ("fLeft",true);
				SUPER_FPS_SAVER=true;
				break;
				}
			}
		//анимация отлетевания 
		}
		
		
		// Returns to idle, but the hp check before the switch sends a character with no hp
		// straight back.
		if(pc.STAP_ME)
		{
		
		
			switch(pc.napr)
			{
			case 1:
				anim.SetBool ("1Up",true);
			break;
			case 2:
				anim.SetBool ("1Right",true);
			break;
			case 3:
				anim.SetBool ("1Down",true);
			break;
			case 4:
				anim.SetBool ("1Left",true);
			break;
			}
		anim.SetBool ("4Down",false);
		anim.SetBool ("4Up",false);
		anim.SetBool ("4Left",false);
		anim.SetBool ("4Right",false);
		pc.SKAZHI_SPIDU_STOP=0;
		pc.STOP=0;
		EventID=0;
		}
	break;
	}	
} 
}
