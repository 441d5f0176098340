/*
 * Deals melee damage and knockback from a hit zone to enemy-tagged objects it overlaps, hitting
 * each enemy at most once per zone instance. Each instance draws a random serial number in Start.
 * While overlapping an enemy, it records that number in the enemy's PlayerControl, which has five
 * serial slots where -1 means empty. Damage is applied only in the same contact step that claims a
 * slot, so later overlap frames skip that enemy. After damage, the enemy's class name picks which
 * AI component gets the hit flag or knockback event, and a onepunch zone destroys itself after one
 * goblin or orc hit.
 */
using UnityEngine;

public class podliva_sc : MonoBehaviour
{

    /// <summary>
    /// When true, OnTriggerStay2D ignores every overlap, so the zone deals no damage.
    /// </summary>
    public bool disable;
    public Transform user;
    public int attR;
    public float stun;
    public GameObject ME;
    public float knokPOW;
    public int knokRAND;
    public int randomN;
    public bool canbe;
    /// <summary>
    /// Identity written into an enemy's serial slots; an enemy whose slots already hold this value
    /// is not hit again by this instance.
    /// </summary>
    public int serial;
    public Transform atakuemiyTAR;
    public GameObject target;
    public GameObject atakuemiyobj;
    public Transform CONC;
    public int selfDistractionIN;
    public bool onepunch;
    public float concatt;
    /// <summary>
    /// Base damage before armour, with a floor of 3 damage per hit in the shared PlayerControl hp.
    /// </summary>
    public float att = 10;
    /// <summary>
    /// Push direction copied into the enemy's napr when knockback reaches 10 or more.
    /// </summary>
    public int anapr = 3;
    
    /// <summary>
    /// Most recent knockback strength; -1 until the first goblin or orc hit computes it.
    /// </summary>
    private float KNOKKNOK = -1;
    public int selfDistractionTIME = 1000;

        
    void Start () 
    {
        // Random.Range with ints excludes the upper bound, so the serial is 0 to 999999 and can
        // never equal the empty-slot marker -1.
        serial = Random.Range (0, 1000000);
    }
    
    void OnTriggerStay2D(Collider2D other)
    {
        // Runs on every physics step of contact, not only on entry, which is why the serial slots
        // are needed to stop repeat damage.
        if (disable == false)
        {
            if (other.tag == "Enemy")
            {
                atakuemiyTAR = other.transform;
                gameobjscript GOS = atakuemiyTAR.GetComponent<gameobjscript>();
                PlayerControl PC = atakuemiyTAR.GetComponent<PlayerControl>();
                charflood CC = CONC.GetComponent<charflood>();
                // Skips the claim step when this zone's serial is already in any of the enemy's
                // five slots.
                if (PC.serial1 != serial && PC.serial2 != serial && PC.serial3 != serial && PC.serial4 != serial && PC.serial5 != serial)
                {
                    // Claims the first empty slot, in order serial1 to serial5, and arms canbe for
                    // this contact step.
                    if (PC.serial1 == -1)
                    {
                        PC.serial1 = serial;
                        canbe = true;
                    }
                    else
                    {
                        if (PC.serial2 == -1)
                        {
                            PC.serial2 = serial;
                            canbe = true;
                        }
                        else
                        {
                            if (PC.serial3 == -1)
                            {
                                PC.serial3 = serial;
                                canbe = true;
                            }
                            else
                            {
                                if (PC.serial4 == -1)
                                {
                                    PC.serial4 = serial;
                                    canbe = true;
                                }
                                else
                                {
                                    // When all five slots hold other serials, no slot is claimed,
                                    // canbe is not set here, and this enemy takes no damage from
                                    // this zone.
                                    if (PC.serial5 == -1)
                                    {
                                        PC.serial5 = serial;
                                        canbe = true;
                                    }
                                }
                            }
                        }
                    }
                }
                // canbe is cleared at the end of this block, so damage happens only on the step
                // that claimed a slot.
                if (canbe == true)
                {
                    atakuemiyobj = GOS.target;
                    // Armour subtracts from att with a floor of 3: att 10 and arm 4 removes 6 hp,
                    // while arm 9 gives 1, which is under 3, so 3 hp are removed.
                    if (att - PC.arm < 3)
                    {
                        PC.hp = PC.hp - 3;
                    }
                    else
                    {
                        PC.hp = PC.hp - att + PC.arm;
                    }
                    // Class-specific effects come after the shared hp change, and a class name not
                    // listed here still takes that hp damage.
                    switch (PC.class_name)
                    {
                        case "stair_goblin":
                        {
                            // Stair and ram goblins also track their own hp, which drops by att
                            // minus arm without the 3-point floor, and they get a damage flag but
                            // no knockback roll or onepunch destroy.
                            goblin_stairs_sc BLOW = atakuemiyTAR.GetComponent<goblin_stairs_sc>();
                            BLOW.damage = true;
                            BLOW.hp = BLOW.hp - att + PC.arm;
                            break;
                        }
                        case "taran_goblin":
                        {
                            goblin_taran_Sc BLOW = atakuemiyTAR.GetComponent<goblin_taran_Sc>();
                            BLOW.damage = true;
                            BLOW.hp = BLOW.hp - att + PC.arm;
                            break;
                        }
                        case "goblinSW1":
                        {
                            AIgoblinSW1 BLOW = atakuemiyTAR.GetComponent<AIgoblinSW1>();
                            // Random.Range(0, knokRAND) gives 0 to knokRAND-1, so knockback is
                            // knokPOW plus that roll minus the enemy's knockback resistance.
                            randomN = Random.Range(0, knokRAND);
                            KNOKKNOK = knokPOW + randomN - PC.knokREZ;
                            // Below 10 the hit causes no push; from 10 to 19 it is a light stagger
                            // (event 5); 20 and above is a heavy knockback (event 6).
                            if (KNOKKNOK < 10)
                            {

                            }
                            else
                            {
                                if (KNOKKNOK < 20)
                                {
                                    PC.napr = anapr;
                                    PC.STOP = 1;
                                    // A light hit does not replace a heavy knockback event (6)
                                    // that is already running.
                                    if (PC.napr == anapr && BLOW.EventID != 6)
                                    {
                                        BLOW.EventID = 5;
                                    }
                                }
                                else
                                {
                                    if (KNOKKNOK >= 20)
                                    {
                                        PC.napr = anapr;
                                        // Extra strength past 20 is passed on: knokPOW 20, a roll
                                        // of 5 and resistance 2 give 23, so overPOW is 3.
                                        BLOW.overPOW = KNOKKNOK - 20;
                                        PC.STOP = 1;
                                        if (PC.napr == anapr)
                                        {
                                            BLOW.EventID = 6;
                                        }
                                    }
                                }
                            }
                            // The zone object ME is destroyed right after its first goblin or orc
                            // hit when onepunch is set.
                            if (onepunch == true)
                            {
                                Destroy(ME);
                            }
                            break;
                        }
                        // Same knockback thresholds and onepunch handling as goblinSW1, applied to
                        // the AIgoblinAR1 component.
                        case "goblinAR1":
                        {
                            AIgoblinAR1 BLOW = atakuemiyTAR.GetComponent<AIgoblinAR1>();
                            randomN = Random.Range(0, knokRAND);
                            KNOKKNOK = knokPOW + randomN - PC.knokREZ;
                            if (KNOKKNOK < 10)
                            {

                            }
                            else
                            {
                                if (KNOKKNOK < 20)
                                {
                                    PC.napr = anapr;
                                    PC.STOP = 1;
                                    if (PC.napr == anapr && BLOW.EventID != 6)
                                    {
                                        BLOW.EventID = 5;
                                    }
                                }
                                else
                                {
                                    if (KNOKKNOK >= 20)
                                    {
                                        PC.napr = anapr;
                                        BLOW.overPOW = KNOKKNOK - 20;
                                        PC.STOP = 1;
                                        if (PC.napr == anapr)
                                        {
                                            BLOW.EventID = 6;
                                        }
                                    }
                                }
                            }
                            if (onepunch == true)
                            {
                                Destroy(ME);
                            }
                            break;
                        }
                        // Same knockback thresholds and onepunch handling as goblinSW1, applied to
                        // the AIgoblinGR1 component.
                        case "goblinGR1":
                        {
                            AIgoblinGR1 BLOW = atakuemiyTAR.GetComponent<AIgoblinGR1>();
                            randomN = Random.Range(0, knokRAND);
                            KNOKKNOK = knokPOW + randomN - PC.knokREZ;
                            if (KNOKKNOK < 10)
                            {

                            }
                            else
                            {
                                if (KNOKKNOK < 20)
                                {
                                    PC.napr = anapr;
                                    PC.STOP = 1;
                                    if (PC.napr == anapr && BLOW.EventID != 6)
                                    {
                                        BLOW.EventID = 5;
                                    }
                                }
                                else
                                {
                                    if (KNOKKNOK >= 20)
                                    {
                                        PC.napr = anapr;
                                        BLOW.overPOW = KNOKKNOK - 20;
                                        PC.STOP = 1;
                                        if (PC.napr == anapr)
                                        {
                                            BLOW.EventID = 6;
                                        }
                                    }
                                }
                            }
                            if (onepunch == true)
                            {
                                Destroy(ME);
                            }
                            break;
                        }
                        // Same knockback thresholds and onepunch handling as goblinSW1, applied to
                        // the AIorc1 component.
                        case "orcAX1":
                        {
                            AIorc1 BLOW = atakuemiyTAR.GetComponent<AIorc1>();
                            randomN = Random.Range(0, knokRAND);
                            KNOKKNOK = knokPOW + randomN - PC.knokREZ;
                            if (KNOKKNOK < 10)
                            {

                            }
                            else
                            {
                                if (KNOKKNOK < 20)
                                {
                                    PC.napr = anapr;
                                    PC.STOP = 1;
                                    if (PC.napr == anapr && BLOW.EventID != 6)
                                    {
                                        BLOW.EventID = 5;
                                    }
                                }
                                else
                                {
                                    if (KNOKKNOK >= 20)
                                    {
                                        PC.napr = anapr;
                                        BLOW.overPOW = KNOKKNOK - 20;
                                        PC.STOP = 1;
                                        if (PC.napr == anapr)
                                        {
                                            BLOW.EventID = 6;
                                        }
                                    }
                                }
                            }
                            if (onepunch == true)
                            {
                                Destroy(ME);
                            }
                            break;
                        } 
                    }
                    // Disarms the zone so later contact steps with an enemy that already holds
                    // this serial do nothing.
                    canbe = false;
                }
             }
        }
    }
    
    void Update () 
    {
        
    }
}
