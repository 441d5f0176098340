/*
 * Drives one enemy's behaviour each frame as a state machine keyed by EventID, working through the
 * sibling Animator, PlayerControl and EnemyAI components and the charflood on CONC. Each Update
 * first handles selfdest, death and idle resets. Then, when charflood reports havagate, it picks a
 * gate or stair slot at random and hands it to EnemyAI as the target. The switch runs the current
 * state: walking with random attack checks, a moving clip, the rageexpl clip, aiming and throwing
 * a spawned object, hurt, knockdown and death. Most states end through control.STAP_ME by raising
 * a "1" idle bool, which the next frame's check turns back into EventID 0.
 */
using UnityEngine;
using Pathfinding;

public class AIgoblinGR1 : MonoBehaviour {

	/// <summary>
	/// Current state: 0 walk and decide, 1 clip driven by the d-bools, 2 rageexpl, 3 aim and throw,
	/// 4 death, 5 hurt, 6 knockdown.
	/// </summary>
	public int EventID = 0;
	public GameObject ME;
	public Transform netarget;
	public Transform target;
	public int randomN;
	
	
	private bool stackdeb = false;
	/// <summary>
	/// Arms the one-time aim in state 3. It is cleared after aiming and set again on leaving state
	/// 3 or whenever USEsk1 is off.
	/// </summary>
	public bool celyoos = true;
	/// <summary>
	/// With speed_fly this sets the half-width of the square where a throw can start: (70 - 20) *
	/// 0.06 = 3 units with these defaults.
	/// </summary>
	public int dalnostpolyota = 70;
	public float speed_fly = 0.06f;
	/// <summary>
	/// Marks that a state's clip or throw has begun, so that STAP_ME can end that state.
	/// </summary>
	public bool STAP_HIM = false;
	public bool animirooyoos = false;
	
	/// <summary>
	/// Knockdown push strength; each step moves overPOW / 100 units.
	/// </summary>
	public float overPOW;
	
	public Transform CONC;
	
	/// <summary>
	/// One-shot clear flag. While it is true, states 3 to 6 clear their animator bools once and
	/// reset it. Raising a new clip bool sets it again, so the next frame clears that bool.
	/// </summary>
	public bool SUPER_FPS_SAVER = true;
	/// <summary>
	/// Counts extra knockdown steps, up to 15. Only leaving state 5 or 6 resets it to 0.
	/// </summary>
	public int posT;
	
	public GameObject EBANY_UNTY;
	public GameObject EBANY_UNTY_N;
	
	
	/// <summary>
	/// Set while control.special holds in state 3; a throw needs it and spends it.
	/// </summary>
	public bool loaded = false;
	
	public bool noway = true;
	
	public bool selfdest = false;

	public GameObject Attakuyashaya_zona;

	public float angle;
	public bool ifound = false;
	/// <summary>
	/// Slot chosen by the search: a gate, a stair slot or EAI.nothing.
	/// </summary>
	public Transform my_way;
	public int antistack = 0;
	
	public Transform laztar;
	
	
	public GameObject myvolume_pack;
	
	public float XtarDEB;
	public float YtarDEB;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {


		// Destroy takes effect after this frame's update, so the rest of Update still runs once.
		if (selfdest)
		{
			CONC.GetComponent<charflood>().Enemypopulation -= 1;
			Destroy(ME);			
		}

		Animator anim = GetComponent<Animator>();		

		// As long as one of these stays raised, any state chosen in case 0 is undone at the start
		// of the next frame. Case 0 clears them only while jastwalk holds.
		if (anim.GetBool("1Up") || anim.GetBool("1Down") || anim.GetBool("1Left") || anim.GetBool("1Right")) {
			EventID = 0;
		}
		

		
		PlayerControl control = GetComponent<PlayerControl>();
		
		
		if (control.animspeed == 0.0 && !control.jastwalk) {
			anim.speed=1f;
		}
		
		// Checked every frame, so death overrides whatever state is running.
		if(control.hp <= 0f)
		{
			EventID = 4;
			control.dead = true;		
		}
		
		
		EnemyAI EAI = GetComponent<EnemyAI>();
		charflood flood = CONC.GetComponent<charflood>();
		
		// Without havagate no slot search runs, and the else branch forces behaynd_wall true.
		if(flood.havagate){
		
		if((!ifound) && (!control.behaynd_wall)){
		
			flood.chekslot_pleace = true;
			
			int sem = 0;
			
			
						
			// Retries random picks until a free slot is found. antistack counts this search's
			// tries: after 101 failed ones ifound is forced true and my_way is nothing.
			antistack = 0;
			while(!ifound){
				
				// Forcing ifound here does not skip the rest of this pass: the draw below still
				// runs, and a hit on it replaces EAI.nothing.
				if(antistack > 100){ifound = true; my_way = EAI.nothing;}
				else{antistack ++;}
				
				print(flood.so_close);
				
				// Near mode draws 1 to 3 and takes that gate without checking it, so the loop
				// always ends on its first pass.
				if(flood.so_close){
				sem = Random.Range(1,4);
								
				switch(sem){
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
				}else{
				// Draws 1 to 16 and folds 14 to 16 onto 1 to 3. Each gate gets a 2/16 chance per
				// pass and each of the ten stair slots 1/16. A slot is taken only when its zanyato
				// is true.
				sem = Random.Range(1,17);
				
				if(sem == 14){sem = 1;}
				if(sem == 15){sem = 2;}
				if(sem == 16){sem = 3;}
				
				switch(sem){
					case 1:
						gate_script gatezname1 = flood.gate1.GetComponent<gate_script>();
						if(gatezname1.zanyato){
							my_way = flood.gate1;
							ifound = true;
						}
					break;
					case 2:
						gate_script gatezname2 = flood.gate2.GetComponent<gate_script>();
						if(gatezname2.zanyato){
							my_way = flood.gate2;
							ifound = true;
						}
					break;
					case 3:
						gate_script gatezname3 = flood.gate3.GetComponent<gate_script>();
						if(gatezname3.zanyato){
							my_way = flood.gate3;
							ifound = true;
						}
					break;
					case 4:
						stair_slot_sc st_slotname1 = flood.stairslot1.GetComponent<stair_slot_sc>();
						if(st_slotname1.zanyato){
							my_way = flood.stairslot1;
							ifound = true;
						}
					break;
					case 5:
						stair_slot_sc st_slotname2 = flood.stairslot2.GetComponent<stair_slot_sc>();
						if(st_slotname2.zanyato){
							my_way = flood.stairslot2;
							ifound = true;
						}
					break;
					case 6:
						stair_slot_sc st_slotname3 = flood.stairslot3.GetComponent<stair_slot_sc>();
						if(st_slotname3.zanyato){
							my_way = flood.stairslot3;
							ifound = true;
						}
					break;
					case 7:
						stair_slot_sc st_slotname4 = flood.stairslot4.GetComponent<stair_slot_sc>();
						if(st_slotname4.zanyato){
							my_way = flood.stairslot4;
							ifound = true;
						}
					break;
					case 8:
						stair_slot_sc st_slotname5 = flood.stairslot5.GetComponent<stair_slot_sc>();
						if(st_slotname5.zanyato){
							my_way = flood.stairslot5;
							ifound = true;
						}
					break;
					case 9:
						stair_slot_sc st_slotname6 = flood.stairslot6.GetComponent<stair_slot_sc>();
						if(st_slotname6.zanyato){
							my_way = flood.stairslot6;
							ifound = true;
						}
					break;
					case 10:
						stair_slot_sc st_slotname7 = flood.stairslot7.GetComponent<stair_slot_sc>();
						if(st_slotname7.zanyato){
							my_way = flood.stairslot7;
							ifound = true;
						}
					break;
					case 11:
						stair_slot_sc st_slotname8 = flood.stairslot8.GetComponent<stair_slot_sc>();
						if(st_slotname8.zanyato){
							my_way = flood.stairslot8;
							ifound = true;
						}
					break;
					case 12:
						stair_slot_sc st_slotname9 = flood.stairslot9.GetComponent<stair_slot_sc>();
						if(st_slotname9.zanyato){
							my_way = flood.stairslot9;
							ifound = true;
						}
					break;
					case 13:
						stair_slot_sc st_slotname10 = flood.stairslot10.GetComponent<stair_slot_sc>();
						if(st_slotname10.zanyato){
							my_way = flood.stairslot10;
							ifound = true;
						}
					break;
					
				}
				}
				
				
				
			}
		
			
			
			// Also set when the loop ended by force, in which case EnemyAI heads for nothing.
			EAI.target = my_way;
		}
		
		if((!control.behaynd_wall) && ifound){
		// A lost or empty target clears the choice so the search runs again next frame. A forced
		// EAI.nothing result therefore retries one frame later.
		if((EAI.target == null) || (EAI.target == EAI.nothing)){
			my_way = null;
			ifound = false;
		}}
		
		
		if(ifound && laztar != null && !control.behaynd_wall){
			// Only a stair slot carries a stair_slot_sc; a gate has none.
			stair_slot_sc slot = my_way.GetComponent<stair_slot_sc>();
			// A slot flagged onstair gives EnemyAI laztar instead and releases staystop.
			if(slot != null && slot.onstair){
				EAI.target = laztar;
				control.staystop = false;
			}
		}
		
		}else{
			control.behaynd_wall = true;
		}
		
		
		
		// stackdeb is set in state 1. Once another state runs, the d-bools are cleared every frame
		// until state 1 exits through STAP_ME.
		if (EventID != 1 && stackdeb){
		anim.SetBool("dRight",false);
		anim.SetBool("dLeft",false);
		anim.SetBool("dUp",false);
		anim.SetBool("dDown",false);
		}
		
		// USEsk1 lowers movement speed from 3 to 1.
		if (control.USEsk1){
			control.playerSpeed = 1f;
		}else{
			control.playerSpeed = 3f;
		}
		
		// A new EventID set inside a case takes effect next frame, and the rest of the current
		// case still runs with the old state.
		switch (EventID) {
	case 0:
		SUPER_FPS_SAVER = true;

		
		anim.SetBool("hRight",false);
		anim.SetBool("hLeft",false);
		anim.SetBool("hUp",false);
		anim.SetBool("hDown",false);
		
		if(control.jastwalk){
			anim.SetBool("1Right",false);
			anim.SetBool("1Left",false);
			anim.SetBool("1Up",false);
			anim.SetBool("1Down",false);
		}
		
		// Draws one of 212 values from -200 to 11. Value 0 allows the throw check below and value
		// 1 the rageexpl check, so each has about a 1 in 212 chance per frame.
		randomN = Random.Range(-200,12);
		
		if (control.jastwalk){control.STOP = 0;}
		STAP_HIM = false;

		target = EAI.target;
		
		if (control.haveadamage) {
			EventID = 5;
		}
		
		if (control.keepdown){
			anim.SetBool("fDown",false);
			anim.SetBool("fUp",false);
			anim.SetBool("fLeft",false);
			anim.SetBool("fRight",false);
			switch (control.napr) {
				case 1:
				anim.SetBool("Up",true);
				break;
				case 2:
				anim.SetBool("Right",true);
				break;
				case 3:
				anim.SetBool("Down",true);
				break;
				case 4:
				anim.SetBool("Left",true);
				break;
				}
		}
		
		
		// Later assignments win: USEsk1 (2) beats USEsk3 (3), which beats damage (5). The random
		// checks below can override all of them.
		if (control.USEsk3) {
			EventID = 3;
		}
		if (control.USEsk1) {
			EventID = 2;
		}
		anim.SetBool("fDown",false);
		anim.SetBool("fUp",false);
		anim.SetBool("fLeft",false);
		anim.SetBool("fRight",false);
		if (target.tag == "gate"){
			XtarDEB = 0.3f;
			YtarDEB = 0.3f;
		}else{
			XtarDEB = 0f;
			YtarDEB = 0f;
		}
		
		// Passes only for randomN 0 and a target that is neither laztar nor my_way. The box is 3
		// units by default, so a target at x 10 accepts x between 7 and 13, exclusive.
		if(randomN<1 && randomN>-1 && randomN != 1 && (target != laztar) & (target != my_way)){
        if (transform.position.x > target.position.x - (dalnostpolyota-20)*speed_fly){
		if (transform.position.x < target.position.x + (dalnostpolyota-20)*speed_fly){
		if (transform.position.y < target.position.y + (dalnostpolyota-20)*speed_fly){
		if (transform.position.y > target.position.y - (dalnostpolyota-20)*speed_fly){


		
			// A walking enemy stops and enters state 3 to aim. Otherwise it is only turned to face
			// up (napr 1).
			if(control.jastwalk){
				
				anim.SetBool("Right",false);
				anim.SetBool("Left",false);
				anim.SetBool("Up",false);
				anim.SetBool("Down",false);
				
				anim.speed =1f;
				
				control.STOP = 1;
				
				
				EventID = 3;
				
			}else{
			anim.SetBool("Right",false);
			anim.SetBool("Left",false);
			anim.SetBool("Up",true);
			anim.SetBool("Down",false);
			control.napr =1;
			}
		}
		}
		}
		}
		}
		
		
		
		// Needs the target within 0.36 units on both axes and jastwalk. The enemy then faces down
		// and enters state 2 with rageexpl raised.
		if (randomN == 1){
		if (transform.position.x > target.position.x - 0.36f){
		if (transform.position.x < target.position.x + 0.36f){
		if (transform.position.y < target.position.y + 0.36f){
		if (transform.position.y > target.position.y - 0.36f){
			if (control.jastwalk){
				anim.SetBool("Right",false);
				anim.SetBool("Left",false);
				anim.SetBool("Up",false);
				anim.SetBool("Down",false);
				anim.SetBool("rageexpl",true);
				anim.speed =1f;
				control.SKAZHI_SPIDU_STOP = 1;
				
				control.napr =3;
				EventID = 2;
				
			}
		}
		}
		}
		}
		
		}

		break;

		
		
		
		// Moves by the animation offsets ANIMOV_X and ANIMOV_Y each frame and waits for STAP_ME.
		case 1:
		
		if (control.haveadamage) {
			EventID = 5;
		}
		if (control.keepdown){
			EventID = 6;
		}
		
		control.STOP = 1;
		anim.SetBool("dRight",false);
		anim.SetBool("dLeft",false);
		anim.SetBool("dUp",false);
		anim.SetBool("dDown",false);
		transform.Translate(new Vector3(control.ANIMOV_X,control.ANIMOV_Y,0));
		
		if(control.jastwalk){STAP_HIM = false; }
		
		anim.SetBool("dRight",false);
		anim.SetBool("dLeft",false);
		anim.SetBool("dUp",false);
		anim.SetBool("dDown",false);
		anim.SetBool("Right",false);
		anim.SetBool("Left",false);
		anim.SetBool("Up",false);
		anim.SetBool("Down",false);
		// The clears above run every frame, and STAP_HIM keeps this switch from raising a d-bool
		// again. The d-bool therefore stays up for one frame unless jastwalk resets STAP_HIM.
		if (STAP_HIM == false) {
		switch (control.napr) {
			case 1:
			anim.SetBool("dUp",true);
			print(STAP_HIM);
			STAP_HIM = true;
			break;
			case 2:
			anim.SetBool("dRight",true);
			print(STAP_HIM);
			STAP_HIM = true;
			break;
			case 3:
			anim.SetBool("dDown",true);
			print(STAP_HIM);
			STAP_HIM = true;
			break;
			case 4:
			anim.SetBool("dLeft",true);
			print(STAP_HIM);
			STAP_HIM = true;
			break;
			}
		}
		
		stackdeb = true;

		// Exit releases the STOP flags and stackdeb, raises the idle bool for napr and returns to
		// state 0.
		if (control.STAP_ME && STAP_HIM) {
			STAP_HIM = false;
			anim.SetBool("dDown",false);
			anim.SetBool("dUp",false);
			anim.SetBool("dLeft",false);
			anim.SetBool("dRight",false);
			control.SKAZHI_SPIDU_STOP = 0;
			control.STOP = 0;
			transform.Translate(new Vector3(0,0,0));
			switch (control.napr) {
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
			stackdeb = false;
			STAP_HIM = false;
			EventID = 0;

			}
			
			

		break;
		
		
		
		// Holds the enemy and moves it by the ANIMOV offsets while rageexpl plays, until STAP_ME.
		case 2:
		if (control.haveadamage) {
			EventID = 5;
		}
		if (control.keepdown){
			EventID = 6;
		}
		
		control.SKAZHI_SPIDU_STOP = 1;
		control.STOP = 1;
		transform.Translate(new Vector3(control.ANIMOV_X,control.ANIMOV_Y,0));
		
		anim.SetBool("rageexpl",false);
		if(control.STAP_ME){
		anim.SetBool("rageexpl",false);
		
		control.SKAZHI_SPIDU_STOP = 0;
		transform.Translate(new Vector3(0,0,0));
		// Like every state, the exit raises the "1" idle bools, here all four.
		anim.SetBool("1Down",true);
		anim.SetBool("1Up",true);
		anim.SetBool("1Left",true);
		anim.SetBool("1Right",true);
		
		EventID = 0;
		control.STOP = 0;
		}
		


		
		break;

		case 3:
		if (control.haveadamage) {
			EventID = 5;
		}
		if (control.keepdown){
			EventID = 6;
		}
		
		
		if(control.special) {
			loaded = true;
		}
		
		// Without USEsk1 this runs every frame: it spends any load and re-arms celyoos, so the aim
		// block below recomputes on each such frame.
		if(!control.USEsk1){
			loaded = false;
			celyoos = true;
		}
		
		if (!celyoos){
		control.STOP = 1;
		control.SKAZHI_SPIDU_STOP = 1;
		}
		
		if(SUPER_FPS_SAVER){
			SUPER_FPS_SAVER = false;
			anim.SetBool("Right",false);
			anim.SetBool("Left",false);
			anim.SetBool("Up",false);
			anim.SetBool("Down",false);
			anim.SetBool("sRight",false);
			anim.SetBool("sLeft",false);
			anim.SetBool("sUp",false);
			anim.SetBool("sDown",false);
		}
			
		
		// Aim runs once per arming. The angle is atan(dy/dx) * 57.3, about degrees, minus 180 when
		// dx < 0, which keeps it in (-270, 90].
		if(celyoos){
			
			if (target.position.x - transform.position.x >= 0){
				angle = Mathf.Atan( (target.position.y - transform.position.y) / 
				(target.position.x - transform.position.x) ) * 57.3f;
			}else{
				angle = Mathf.Atan( (target.position.y - transform.position.y) / 
				(target.position.x - transform.position.x) ) * 57.3f - 180;
			}
			
			// Bands: [-45,45) is right (napr 2), 45 and up or below -225 is up (1), [-225,-135) is
			// left (4) and [-135,-45) is down (3). With dx -1 and dy 0 the angle is 0 - 180 =
			// -180, so left. With dx 0 and dy > 0 the division gives infinity and the angle is
			// +90, so up. With both 0 the angle is NaN, every test fails and napr is unchanged.
			if (angle >= -45f && angle < 45f) {
			control.napr = 2;
			}
			else if (angle >= 45f || angle < -225f){
			control.napr = 1;
			}
			else if (angle >= -225f && angle < -135f){
			control.napr = 4;
			}
			else if (angle >= -135f && angle < -45f){
			control.napr = 3;
			}
			switch (control.napr) {
			case 1:
			if(!anim.GetBool("sUp")){anim.SetBool("sUp",true);}
			SUPER_FPS_SAVER = true;
			break;
			case 2:
			if(!anim.GetBool("sRight")){anim.SetBool("sRight",true);}
			SUPER_FPS_SAVER = true;
			break;
			case 3:
			if(!anim.GetBool("sDown")){anim.SetBool("sDown",true);
			SUPER_FPS_SAVER = true;}
			break;
			case 4:
			if(!anim.GetBool("sLeft")){anim.SetBool("sLeft",true);}
			SUPER_FPS_SAVER = true;
			break;
			}
			
			control.STOP = 1;
			control.SKAZHI_SPIDU_STOP = 1;
			
			celyoos = false;
			anim.SetBool("Right",false);
			anim.SetBool("Left",false);
			anim.SetBool("Up",false);
			anim.SetBool("Down",false);
		}
		
		// A throw needs special2 while loaded. The angle is recomputed so the rotation matches the
		// target's current position.
		if (control.special2 && loaded) {
		if (target.position.x - transform.position.x >= 0){
				angle = Mathf.Atan( (target.position.y - transform.position.y) / 
				(target.position.x - transform.position.x) ) * 57.3f;
			}else{
				angle = Mathf.Atan( (target.position.y - transform.position.y) / 
				(target.position.x - transform.position.x) ) * 57.3f - 180;
			}
		// Spawned at (-100, -100), then placed at netarget and turned by angle around z.
		GameObject grenade = Instantiate (Attakuyashaya_zona, new Vector3(-100f, -100f, 0), Quaternion.identity) as GameObject;
			STAP_HIM = true;
			grenade.transform.position = new Vector3(netarget.position.x, netarget.position.y, 0);
		     EBANY_UNTY = grenade;
			EBANY_UNTY.transform.rotation = Quaternion.Euler(0,0,angle);
			EBANY_UNTY.SetActive(true);
			loaded = false;
			granade_script scriptoid = EBANY_UNTY.GetComponent<granade_script>();
			// Throw range is the straight-line distance to the target, e.g. dx 3 and dy 4 give 5.
			scriptoid.dalnost_broska = Mathf.Sqrt((target.position.y - transform.position.y) * (target.position.y - transform.position.y) + (target.position.x - transform.position.x) * (target.position.x - transform.position.x));
			scriptoid.animsp = 0.45f;
			scriptoid.EXPLODE.GetComponent<melescriptE>().user = transform;
		}
			
		if (control.STAP_ME && STAP_HIM) {
			STAP_HIM = false;
			
			anim.SetBool("sDown",false);
			anim.SetBool("sUp",false);
			anim.SetBool("sLeft",false);
			anim.SetBool("sRight",false);
			control.SKAZHI_SPIDU_STOP = 0;
			control.STOP = 0;
			
			EventID = 0;
			celyoos = true;
			switch (control.napr) {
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
		
		
		
		
		
		
		
		// Hurt: input is stopped, the h-bool is raised once per hurt, and the ANIMOV offsets move
		// the enemy until STAP_ME.
		case 5:
		STAP_HIM = false;
		control.STOP = 1;
		control.SKAZHI_SPIDU_STOP = 1;
		if(SUPER_FPS_SAVER){
			SUPER_FPS_SAVER = false;
		anim.SetBool("hRight",false);
		anim.SetBool("hLeft",false);
		anim.SetBool("hUp",false);
		anim.SetBool("hDown",false);
		anim.SetBool("Right",false);
		anim.SetBool("Left",false);
		anim.SetBool("Up",false);
		anim.SetBool("Down",false);
		anim.SetBool("sRight",false);
		anim.SetBool("sLeft",false);
		anim.SetBool("sUp",false);
		anim.SetBool("sDown",false);
		anim.SetBool("dRight",false);
		anim.SetBool("dLeft",false);
		anim.SetBool("dUp",false);
		anim.SetBool("dDown",false);
		anim.SetBool("rRight",false);
		anim.SetBool("rLeft",false);
		anim.SetBool("rUp",false);
		anim.SetBool("rDown",false);}
		
		if (control.haveadamage == false && EventID != 5){animirooyoos = false;}
		
		// animirooyoos lets the h-bool rise only once per hurt and is cleared on exit. With USEsk3
		// the clip is skipped, but re-raising is still blocked.
		if(animirooyoos == false){
		animirooyoos = true;
		if(control.USEsk3 == false){
		switch (control.napr) {
			case 1:
			anim.SetBool("hUp",true);
			SUPER_FPS_SAVER = true;
			break;
			case 2:
			anim.SetBool("hRight",true);
			SUPER_FPS_SAVER = true;
			break;
		case 3:
			anim.SetBool("hDown",true);
			SUPER_FPS_SAVER = true;
			break;
		case 4:
			anim.SetBool("hLeft",true);
			SUPER_FPS_SAVER = true;
			break;
			}
			
		}
		}
		control.SKAZHI_SPIDU_STOP = 1;
		control.STOP = 1;
		transform.Translate(new Vector3(control.ANIMOV_X,control.ANIMOV_Y,0));
		

		
		if(control.STAP_ME){
		anim.SetBool("hDown",false);
		anim.SetBool("hUp",false);
		anim.SetBool("hLeft",false);
		anim.SetBool("hRight",false);
		control.SKAZHI_SPIDU_STOP = 0;
		control.STOP = 0;
		posT = 0;
		animirooyoos = false;
		transform.Translate(new Vector3(0,0,0));
		switch (control.napr) {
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
		EventID = 0;
		}

	
		break;
		
		
		// Knockdown pushes the enemy opposite to napr: once on entry, then on up to 15 more
		// frames, 16 steps in all. With overPOW 5 that is 16 * 0.05 = 0.8 units.
		case 6:
		STAP_HIM = false;
		control.STOP = 1;
		control.SKAZHI_SPIDU_STOP = 1;
		if(SUPER_FPS_SAVER){
			SUPER_FPS_SAVER = false;
			anim.SetBool("fRight",false);
		anim.SetBool("fLeft",false);
		anim.SetBool("fUp",false);
		anim.SetBool("fDown",false);
		anim.SetBool("hRight",false);
		anim.SetBool("hLeft",false);
		anim.SetBool("hUp",false);
		anim.SetBool("hDown",false);
		anim.SetBool("Right",false);
		anim.SetBool("Left",false);
		anim.SetBool("Up",false);
		anim.SetBool("Down",false);
		anim.SetBool("sRight",false);
		anim.SetBool("sLeft",false);
		anim.SetBool("sUp",false);
		anim.SetBool("sDown",false);
		anim.SetBool("dRight",false);
		anim.SetBool("dLeft",false);
		anim.SetBool("dUp",false);
		anim.SetBool("dDown",false);
		anim.SetBool("rRight",false);
		anim.SetBool("rLeft",false);
		anim.SetBool("rUp",false);
		anim.SetBool("rDown",false);}
		
		
		if(control.napr == 1){
			if(animirooyoos == false){
				transform.Translate(new Vector3(0,-overPOW/100,0));
				if(control.USEsk3 == false){
				anim.SetBool("fUp",true);}
				SUPER_FPS_SAVER = true;
				animirooyoos = true;
			}else{
				if(posT<15){
				posT += 1;
				transform.Translate(new Vector3(0,-overPOW/100,0));
				}
			}
		}
		if(control.napr ==3){
			if(animirooyoos == false){
				transform.Translate(new Vector3(0,overPOW/100,0));
				if(control.USEsk3 == false){
				anim.SetBool("fDown",true);}
				SUPER_FPS_SAVER = true;
				animirooyoos = true;
			}else{
				if(posT<15){
				posT += 1;
				transform.Translate(new Vector3(0,overPOW/100,0));
				}
			}
		}
		
		// Here napr 2 raises fLeft and pushes left, and napr 4 raises fRight and pushes right.
		if(control.napr == 2){
			if(animirooyoos == false){
				transform.Translate(new Vector3(-overPOW/100,0,0));
				if(control.USEsk3 == false){
				anim.SetBool("fLeft",true);}
				SUPER_FPS_SAVER = true;
				animirooyoos = true;
			}else{
				if(posT<15){
				posT += 1;
				transform.Translate(new Vector3(-overPOW/100,0,0));
				}
			}
		}
		if(control.napr ==4){
			if(animirooyoos == false){
				transform.Translate(new Vector3(overPOW/100,0,0));
				if(control.USEsk3 == false){
				anim.SetBool("fRight",true);}
				SUPER_FPS_SAVER = true;
				animirooyoos = true;
			}else{
				if(posT<15){
				posT += 1;
				transform.Translate(new Vector3(overPOW/100,0,0));
				}
			}
		}
		
		
		// Exit also resets posT and animirooyoos, so the next knockdown starts a fresh push.
		if(control.STAP_ME){
		anim.SetBool("fDown",false);
		anim.SetBool("fUp",false);
		anim.SetBool("fLeft",false);
		anim.SetBool("fRight",false);
		control.SKAZHI_SPIDU_STOP = 0;
		control.STOP = 0;
		posT = 0;
		animirooyoos = false;
		transform.Translate(new Vector3(0,0,0));
		switch (control.napr) {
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
		EventID = 0;
		}
		
		
		break;
		
		
		
		// Death stops input and clears the clips once; the payout waits for control.fallen.
		case 4:
		control.STOP = 1;
		control.SKAZHI_SPIDU_STOP = 1;
		if(SUPER_FPS_SAVER){
			SUPER_FPS_SAVER = false;
			anim.SetBool("fRight",false);
		anim.SetBool("fLeft",false);
		anim.SetBool("fUp",false);
		anim.SetBool("fDown",false);
		anim.SetBool("hRight",false);
		anim.SetBool("hLeft",false);
		anim.SetBool("hUp",false);
		anim.SetBool("hDown",false);
		anim.SetBool("Right",false);
		anim.SetBool("Left",false);
		anim.SetBool("Up",false);
		anim.SetBool("Down",false);
		anim.SetBool("sRight",false);
		anim.SetBool("sLeft",false);
		anim.SetBool("sUp",false);
		anim.SetBool("sDown",false);
		anim.SetBool("dRight",false);
		anim.SetBool("dLeft",false);
		anim.SetBool("dUp",false);
		anim.SetBool("dDown",false);
		anim.SetBool("1Right",false);
		anim.SetBool("1Left",false);
		anim.SetBool("1Up",false);
		anim.SetBool("1Down",false);}
		
		
		if(control.fallen){

			if (control.dead){
				// anim.speed becomes 0 at once, so this block runs only one time. Disabling the
				// component afterwards stops all further Update calls.
				if (anim.speed != 0f){
					anim.speed = 0f;
					anim.enabled = false;

					GameObject nagr = Instantiate (flood.nagrG, new Vector3(-100f, -100f, 0), Quaternion.identity) as GameObject;
					STAP_HIM = true;
					nagr.transform.position = new Vector3(netarget.position.x, netarget.position.y, 0);
					EBANY_UNTY_N = nagr;
					EBANY_UNTY_N.SetActive(true);
					nagrade_zone scriptoid = EBANY_UNTY_N.GetComponent<nagrade_zone>();
					scriptoid.expP = 50f;
					resurs resources = flood.resurse.GetComponent<resurs>();
					// Pays 80 gold plus 10 of gold, wood or stone, chosen from 1 to 3, so gold
					// rises by 90 or by 80.
					resources.gold += 80f;
					
					flood.Enemypopulation -= 1;

					
					switch(Random.Range(1,4)){
					case 1: resources.gold += 10f;
					break;
					case 2: resources.wood += 10f;
					break;
					case 3: resources.stone += 10f;
					break;
					}
					Destroy(EAI);
					Destroy(myvolume_pack);

					this.enabled = false;
					}
			}
		}else{
		// Until the fall finishes, a dead enemy not already knocked down plays a fall clip. Napr 2
		// maps to fRight and 4 to fLeft.
		if (!control.keepdown){if(control.dead){
			switch (control.napr) {
			case 1: anim.SetBool("fUp",true);
				SUPER_FPS_SAVER = true;
			break;
			case 2: anim.SetBool("fRight",true);
				SUPER_FPS_SAVER = true;
			break;
			case 3: anim.SetBool("fDown",true);
				SUPER_FPS_SAVER = true;
			break;
			case 4: anim.SetBool("fLeft",true);
				SUPER_FPS_SAVER = true;
			break;
			}
		}
		}
		}
		break;
		}
	
	
	
	}
}
