using UnityEngine;

/// <summary>
/// The unit controller on every hero, ally, enemy, gate and flag: stats, hit slots, levels and the
/// flags the AI scripts, hitboxes and zones read and write. It moves the unit under control by the
/// joystick values (set by Joy), and any other unit by the steps its EnemyAI asks for, holds it
/// still while STOP is 1, turns napr to the direction of a plain walk (1 up, 2 right, 3 down, 4 left),
/// regenerates, and levels from exp.
/// Set only by animation clips, so plain fields here: STAP_ME (a clip's last frame), ANIMOV_X/Y,
/// special, special2, USEsk1..3, haveadamage, keepdown, stairanim, USHDIE.
/// </summary>
public class PlayerControl : MonoBehaviour {

	public string class_name;
	public Transform CONC, target, personalTAR, bufanimator;
	public GameObject personalFLAG;

	// 1 up, 2 right, 3 down, 4 left.
	public int napr = 3;
	public int STOP, SKAZHI_SPIDU_STOP;
	public float jostikX, jostikY, transH, transV;
	public float playerSpeed = 3f, walkspeed, playerspeed_up, animspeed = 1f;
	public float Lbl, Rbl;
	public int uncontrol_time_ban;

	public float hp = 100f, hpMAX = 100f, mp = 100f, mpMAX = 100f;
	public float hpREG = 0.02f, mpREG = 0.05f;
	public float exp, NEXTexp = 100f;
	public int lvl = 1;
	// The unspent level-up point; a card click spends it into the first free slot.
	public bool point;
	public int charpos1, charpos2, charpos3;
	public int slot1, slot2, slot3, slot4, slot5, slot6, slot7, slot8, slot9, slot10;
	public int adishinBON, adishinBONX;
	public bool adishgivd;

	public float str, agi, intl, att, arm, powpow, attakspeed, knokREZ, shield_baff;
	public int attR, dodgeCH, bulletMAX;
	// -1 means the skill is not learned.
	public int sk2up = -1, sk3up = -1;
	public float dalnostpolyota = 70f, speed_fly = 0.06f, rangper;

	// Hit slots: a hit zone writes its serial into a slot holding -1.
	public int serial1 = -1, serial2 = -1, serial3 = -1, serial4 = -1, serial5 = -1;
	public int poisonedtimer, enemySeek;

	public bool dead, fallen, incontrol, second_player, start_char;
	// Plain walking: no action drives the unit's animation (its clip's end clears SKAZHI_SPIDU_STOP).
	public bool jastwalk { get { return SKAZHI_SPIDU_STOP == 0; } }
	public bool STAP_ME, special, special2, USEsk1, USEsk2, USEsk3, haveadamage, keepdown, stairanim, USHDIE;
	public float ANIMOV_X, ANIMOV_Y;
	public bool inbed, intrupovoz, inroom, onTower, onBigTower, onWall, gofrow_gate, behaynd_wall;
	public bool unarrow, invalid, outunstack, staystop, recolsield, needEnemy, needFrend, GOtoTAR;

	int slottime1, slottime2, slottime3, slottime4, slottime5;
	bool wasdead;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// fallen trails dead by one frame: the fall pose shows on the death frame (no clip plays it
		// here), then the unit is reported fallen; on revival it is "fallen, not dead" for a frame.
		fallen = dead;
		// Dead while hp is 0 or below; healing above 0 (bed, hearts) clears it, and the bed flag.
		dead = hp <= 0;
		if (dead == false) {
			inbed = false;
		}
		// The death of a unit under control is handed to the view button once: it switches the
		// view, or in two-player mode hands the camera and stick on (amadead2p for the second
		// player's hero, which is then no longer the second player's, nor under control).
		if (dead && !wasdead && incontrol) {
			changbutscript chang = CONC.GetComponent<charflood> ().changbut.GetComponent<changbutscript> ();
			chang.amadead = true;
			if (second_player) {
				chang.amadead2p = true;
				second_player = false;
				incontrol = false;
			}
		}
		wasdead = dead;
		// A unit not under control looks for an enemy whenever its target is gone, nothing or a dead unit of
		// the other side; an enemy also whenever it has no hero to fight.
		bool seek = false;
		EnemyAI ai = GetComponent<EnemyAI> ();
		if (ai != null && !dead && !incontrol) {
			PlayerControl aim = ai.target != null ? ai.target.GetComponent<PlayerControl> () : null;
			seek = ai.target == null || ai.target == ai.nothing || (aim != null && aim.dead && aim.tag != tag) || (tag == "Enemy" && ai.target.tag != "Player");
		}
		// A unit that asks for an enemy or a friend switches its sensor on to look for one. A sensor
		// switches itself off after a while of searching; one that has stopped searching (after a find)
		// is switched off here, so that the next frame switches it on to search anew.
		if (needEnemy || needFrend || seek) {
			for (int i = 0; i < transform.childCount; i++) {
				finder_chars sensor = transform.GetChild (i).GetComponent<finder_chars> ();
				if (sensor != null && !sensor.gameObject.activeSelf) {
					sensor.findenemy = needEnemy || seek;
					sensor.findfrend = needFrend;
					sensor.gameObject.SetActive (true);
				} else if (sensor != null && !sensor.findenemy && !sensor.findfrend) {
					sensor.gameObject.SetActive (false);
				}
			}
		}
		// A second player's hero is under control: the second joystick drives it. Once two-player
		// mode is off, it is no longer the second player's and goes back to its AI.
		if (second_player) {
			incontrol = CONC.GetComponent<charflood> ().TWOplayers;
			second_player = incontrol;
		}
		// A unit under control that is back to plain walking is released from a STOP that no action
		// holds any more (a stair); the AIs release the others.
		if (incontrol && jastwalk) {
			STOP = 0;
		}

		// Step is jostik * speed * deltaTime for the unit under control, the step its EnemyAI asks
		// for otherwise; STOP holds the unit still.
		float walkX = jostikX;
		float walkY = jostikY;
		if (!incontrol) {
			walkX = ai != null ? ai.walkX : 0;
			walkY = ai != null ? ai.walkY : 0;
		}
		if (STOP == 0) {
			transV = walkY * (playerSpeed + walkspeed) * Time.deltaTime;
			transH = walkX * (playerSpeed + walkspeed) * Time.deltaTime;
			// The facing follows the walk in plain walking only: an action keeps the facing its AI set.
			if ((walkX != 0 || walkY != 0) && jastwalk) {
				if (Mathf.Abs (walkX) > Mathf.Abs (walkY)) {
					if (walkX > 0) napr = 2; else napr = 4;
				} else {
					if (walkY > 0) napr = 1; else napr = 3;
				}
			}
		} else {
			transV = 0;
			transH = 0;
		}
		transform.Translate (new Vector3 (transH, transV, 0));

		// While passing a gate, x stays within the limits the gate gave (regate_scr).
		if (gofrow_gate) {
			if (transform.position.x < Lbl) transform.position = new Vector3 (Lbl, transform.position.y, transform.position.z);
			if (transform.position.x > Rbl) transform.position = new Vector3 (Rbl, transform.position.y, transform.position.z);
		}
		// The ban after passing a gate counts down one per frame.
		if (uncontrol_time_ban > 0) {
			uncontrol_time_ban--;
		}

		// Regeneration per frame, up to the maximum, while alive.
		if (dead == false) {
			if (hp < hpMAX) {
				hp = hp + hpREG;
				if (hp > hpMAX) hp = hpMAX;
			}
			if (mp < mpMAX) {
				mp = mp + mpREG;
				if (mp > mpMAX) mp = mpMAX;
			}
		}
		// Poison: each poisoned hit adds 351 frames (melescriptP); 0.02 hp is lost per frame
		// (no caller gives the rate: this figure is this class's own).
		if (poisonedtimer > 0) {
			poisonedtimer--;
			hp = hp - 0.02f;
		}

		// Nothing else frees a hit slot: each is freed 50 frames after it was taken, so the same hit
		// zone (a hitbox reused on the next swing) can hit again. No caller gives the time: this
		// figure is this class's own.
		if (serial1 != -1) { slottime1++; if (slottime1 > 50) { serial1 = -1; slottime1 = 0; } }
		if (serial2 != -1) { slottime2++; if (slottime2 > 50) { serial2 = -1; slottime2 = 0; } }
		if (serial3 != -1) { slottime3++; if (slottime3 > 50) { serial3 = -1; slottime3 = 0; } }
		if (serial4 != -1) { slottime4++; if (slottime4 > 50) { serial4 = -1; slottime4 = 0; } }
		if (serial5 != -1) { slottime5++; if (slottime5 > 50) { serial5 = -1; slottime5 = 0; } }

		// Level up from exp, up to level 11 ("MAX"); each level gives one point, and the next level
		// waits until that point is spent (ten slots for levels 2..11). Each level needs 100 more
		// (no caller gives the figures: they are this class's own).
		if (lvl < 11 && point == false && exp >= NEXTexp) {
			exp = exp - NEXTexp;
			lvl++;
			NEXTexp = NEXTexp + 100f;
			point = true;
			buff_anims lvlanim = bufanimator.GetComponent<buff_anims> ();
			lvlanim.lvlup = true;
		}
	}
}
