/*
 * Acts as a melee hit zone: while its trigger overlaps an object tagged "Enemy", it damages that
 * target at most once, by writing its own serial into one of the five serial slots on the target's
 * PlayerControl. Start picks the serial. OnTriggerStay2D claims a free slot, then computes damage
 * from the weapon, the user's PlayerControl stats and a class bonus read from charflood on CONC.
 * It then grants experience and applies the poison buff, and for known enemy class names it awards
 * kill experience and knockback through their AI scripts. The canbe flag only lives within a
 * single call.
 */
using UnityEngine;

public class melescriptP : MonoBehaviour {
	public bool disable;
	public Transform user;
	public int attR;
	public float att = 10f;
	public int anapr = 3;
	/// <summary>
	/// Last knockback score; starts at -1 and is rewritten on each hit against a goblin or orc
	/// type.
	/// </summary>
	private float KNOKKNOK = -1f;
	public float stun;
    public GameObject ME;
    public float knokPOW;
    public int knokRAND;
    
    public int randomN;

    public int selfDistractionTIME = 1000;
    public int selfDistractionIN;

    public bool onepunch;

    public bool canbe;

    /// <summary>
    /// Written into a target's serial slots so that this zone recognises targets it has already
    /// hit.
    /// </summary>
    public int serial;

    public Transform atakuemiyTAR;
    public GameObject target;
    public GameObject atakuemiyobj;

    public Transform CONC;

    public float concatt;

    /// <summary>
    /// 0 adds nothing; 1 adds 351 to the target's poisonedtimer.
    /// </summary>
    public int bafftype;

    /// <summary>
    /// Set when a hit drops the target's hp to zero or below; the goblin and orc cases use it once
    /// to award kill experience and then clear it.
    /// </summary>
    public bool nagrade;

    /// <summary>
    /// When true, targets whose unarrow is set take no damage from this zone.
    /// </summary>
    public bool arrow;

    public Transform getbafanim;

    void Start() {
	// The integer Random.Range excludes its upper bound, so the serial falls in 0..999999 and
	// never equals -1, the free-slot marker.
	serial = Random.Range(0,1000000);
    }

    void OnTriggerStay2D(Collider2D other){
	if (!disable) {
		if (other.tag=="Enemy"){
			atakuemiyTAR = other.transform;
			gameobjscript targetobj = atakuemiyTAR.GetComponent<gameobjscript>();
			PlayerControl atakuemiyPC = atakuemiyTAR.GetComponent<PlayerControl>();
			charflood charfloodScript = CONC.GetComponent<charflood>();
			PlayerControl PC = user.GetComponent<PlayerControl>();
			// A target that already holds this serial in any slot is skipped. Otherwise the first
			// free slot (-1) is claimed. If all five slots hold other serials, canbe stays false
			// and the target takes no damage.
			if (atakuemiyPC.serial1 != serial && atakuemiyPC.serial2 != serial && atakuemiyPC.serial3 != serial && atakuemiyPC.serial4 != serial && atakuemiyPC.serial5 != serial){
				 if (atakuemiyPC.serial1 == -1){
					 atakuemiyPC.serial1 = serial;
					 canbe = true;
				}
				else if (atakuemiyPC.serial2 == -1){
					atakuemiyPC.serial2 = serial;
					canbe = true;
			   }
			   else if (atakuemiyPC.serial3 == -1){
				    atakuemiyPC.serial3 = serial;
				    canbe = true;
			   }
			   else if (atakuemiyPC.serial4 == -1){
				    atakuemiyPC.serial4 = serial;
				    canbe = true;
			   }
			   else if (atakuemiyPC.serial5 == -1){
				    atakuemiyPC.serial5 = serial;
				    canbe = true;
			   }
			}
			// This check runs after the slot is claimed, so an immune target still keeps this
			// serial.
			if (arrow==true && atakuemiyPC.unarrow == true)
			{
				canbe = false;
			}
			if (canbe){
				atakuemiyobj = targetobj.target;
				// This roll is never read.
				Random.Range(0,attR + PC.attR);
				// A class name not listed here leaves concatt at whatever value it had from an
				// earlier hit.
				switch (PC.class_name){
					case "squaier":concatt = charfloodScript.allsquaer_att;break;
					case "wizard":concatt = charfloodScript.allwizard_att;break;
					case "archer":concatt = charfloodScript.allarcher_att;break;
					case "medic":concatt = charfloodScript.allmedic_att;break;
				}
				// Raw damage is att + PC.att + PC.str/2 + concatt - arm, with a floor of 3.
				// Example: 10 + 5 + 8/2 + 2 - 6 gives 15 off hp; with arm 20 the raw value is 1,
				// so 3 is taken instead.
				if (att + PC.att + PC.str/2 + concatt - atakuemiyPC.arm < 3){
					atakuemiyPC.hp = atakuemiyPC.hp - 3;
				} else atakuemiyPC.hp = atakuemiyPC.hp - (att + PC.att + PC.str/2 + concatt) + atakuemiyPC.arm;
				// One experience point for every landed hit, whether or not it kills.
				PC.exp = PC.exp +1;
				if (atakuemiyPC.hp <= 0){
					nagrade = true;
				}
				switch (bafftype){
					case 0:
						break;
					case 1:
						atakuemiyPC.poisonedtimer = atakuemiyPC.poisonedtimer + 351;
						break;

				}
				switch (atakuemiyPC.class_name){
					// Stair and taran goblins take the same damage a second time on their own
					// script's hp. They give 15 experience when that hp reaches zero, and nagrade
					// is cleared instead.
					case "stair_goblin":
						goblin_stairs_sc atakumiyTARSC = atakuemiyTAR.GetComponent<goblin_stairs_sc>();
						nagrade = false;
						atakumiyTARSC.damage = true;
						if (att + PC.att + PC.str/2 + concatt - atakuemiyPC.arm < 3){
							atakumiyTARSC.hp = atakumiyTARSC.hp - 3;
						} else atakumiyTARSC.hp = atakumiyTARSC.hp - (att + PC.att + PC.str/2 + concatt) + atakuemiyPC.arm;
						if (atakumiyTARSC.hp <= 0){ 
							PC.exp = PC.exp +15;
						}
						break;
					case "taran_goblin":
						goblin_taran_Sc atakumiyTARTLTSC = atakuemiyTAR.GetComponent<goblin_taran_Sc>();
						nagrade = false;
						atakumiyTARTLTSC.damage = true;
						if (att + PC.att + PC.str/2 + concatt - atakuemiyPC.arm < 3){
							atakumiyTARTLTSC.hp = atakumiyTARTLTSC.hp - 3;
						} else atakumiyTARTLTSC.hp = atakumiyTARTLTSC.hp - (att + PC.att + PC.str/2 + concatt) + atakuemiyPC.arm;
						if (atakumiyTARTLTSC.hp <= 0){ 
							PC.exp = PC.exp +15;
						}
						break;
					// Kill experience is 30 here, 35, 50 and 150 for the later types. Knockback is
					// knokPOW + powpow + str/5 + a roll in 0..knokRAND-1 - knokREZ. Below 10 does
					// nothing; below 20 sets napr, STOP and EventID 5 unless it is already 6; 20
					// or more stores the excess in overPOW and sets EventID 6. Example: 12 + 3 +
					// 10/5 + 4 - 5 = 16 gives EventID 5.
					case "goblinSW1":
                        AIgoblinSW1 AtakuemiyTARGoblbSwordSc = atakuemiyTAR.GetComponent<AIgoblinSW1>();
						if (nagrade) {
							nagrade = false;
							PC.exp = PC.exp +30;
						}
						randomN = Random.Range(0, knokRAND);
						KNOKKNOK = knokPOW + PC.powpow + PC.str / 5 + randomN - atakuemiyPC.knokREZ;
						if (KNOKKNOK < 10){
							
						} else if (KNOKKNOK < 20){
							atakuemiyPC.napr = anapr;
							atakuemiyPC.STOP = 1;
							if (atakuemiyPC.napr == anapr) if (AtakuemiyTARGoblbSwordSc.EventID != 6) AtakuemiyTARGoblbSwordSc.EventID = 5;
						} else if (KNOKKNOK >= 20){
							atakuemiyPC.napr = anapr;
							AtakuemiyTARGoblbSwordSc.overPOW = KNOKKNOK - 20;
							atakuemiyPC.STOP = 1;
							if (atakuemiyPC.napr == anapr) AtakuemiyTARGoblbSwordSc.EventID = 6;
						}
						if (onepunch == true) Destroy(ME);
						break;
					case "goblinAR1":
						AIgoblinAR1 AtakuemiyTARGoblbArcherSc = atakuemiyTAR.GetComponent<AIgoblinAR1>();
						if (nagrade) {
							nagrade = false;
							PC.exp = PC.exp +35;
						}
						randomN = Random.Range(0, knokRAND);
						KNOKKNOK = knokPOW + PC.powpow + PC.str / 5 + randomN - atakuemiyPC.knokREZ;
						if (KNOKKNOK < 10){
							
						} else if (KNOKKNOK < 20){
							atakuemiyPC.napr = anapr;
							atakuemiyPC.STOP = 1;
							if (atakuemiyPC.napr == anapr)if (AtakuemiyTARGoblbArcherSc.EventID != 6) AtakuemiyTARGoblbArcherSc.EventID = 5;
						} else if (KNOKKNOK >= 20){
							atakuemiyPC.napr = anapr;
							AtakuemiyTARGoblbArcherSc.overPOW = KNOKKNOK - 20;
							atakuemiyPC.STOP = 1;
							if (atakuemiyPC.napr == anapr)AtakuemiyTARGoblbArcherSc.EventID = 6;
						}
						if (onepunch == true) Destroy(ME);
						break;
					case "goblinGR1":
                        AIgoblinGR1 AtakuemiyTARGoblbGiantSc = atakuemiyTAR.GetComponent<AIgoblinGR1>();
						if (nagrade) {
							nagrade = false;
							PC.exp = PC.exp +50;
						}
						randomN = Random.Range(0, knokRAND);
						KNOKKNOK = knokPOW + PC.powpow + PC.str / 5 + randomN - atakuemiyPC.knokREZ;
						if (KNOKKNOK < 10){
							
						} else if (KNOKKNOK < 20){
							atakuemiyPC.napr = anapr;
							atakuemiyPC.STOP = 1;
							if (atakuemiyPC.napr == anapr) if (AtakuemiyTARGoblbGiantSc.EventID != 6) AtakuemiyTARGoblbGiantSc.EventID = 5;
						} else if (KNOKKNOK >= 20){
							atakuemiyPC.napr = anapr;
							AtakuemiyTARGoblbGiantSc.overPOW = KNOKKNOK - 20;
							atakuemiyPC.STOP = 1;
							if (atakuemiyPC.napr == anapr) AtakuemiyTARGoblbGiantSc.EventID = 6;
						}
						if (onepunch == true) Destroy(ME);
						break;
					case "orcAX1":
                        AIorc1 AtakuemiyTARorc1Sc = atakuemiyTAR.GetComponent<AIorc1>();
						if (nagrade) {
							nagrade = false;
							PC.exp = PC.exp +150;
						}
						randomN = Random.Range(0, knokRAND);
						KNOKKNOK = knokPOW + PC.powpow + PC.str / 5 + randomN - atakuemiyPC.knokREZ;
						if (KNOKKNOK < 10){
							
						} else if (KNOKKNOK < 20){
							atakuemiyPC.napr = anapr;
							atakuemiyPC.STOP = 1;
							if (atakuemiyPC.napr == anapr) if (AtakuemiyTARorc1Sc.EventID != 6) AtakuemiyTARorc1Sc.EventID = 5;
						} else if (KNOKKNOK >= 20){
							atakuemiyPC.napr = anapr;
							AtakuemiyTARorc1Sc.overPOW = KNOKKNOK - 20;
							atakuemiyPC.STOP = 1;
							if (atakuemiyPC.napr == anapr) AtakuemiyTARorc1Sc.EventID = 6;
						}
						if (onepunch == true) Destroy(ME);
						break;
				}
				// Also covers enemy class names with no case above.
				if (onepunch == true) Destroy(ME);
			}
			// Cleared so the next overlap frame must claim a slot again. This zone's serial now
			// sits on the target, so the target is not hit again.
			canbe = false;
		}
	}
 }
 void Update(){
	 
	 }
}
