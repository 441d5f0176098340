/*
 * Hitbox that applies at most one hit per victim it touches. On entering a Player, gate or flag
 * collider while disable is false, it records its serial in one of the victim's five PlayerControl
 * serial slots. Only a contact that claims a free slot goes on to damage. The victim's class_name
 * then picks the damage rule. Raw damage combines att with the user's att and str. The victim's
 * arm is subtracted, plus, for the four unit classes, a class-wide armour total from CONC's
 * charflood. Unit classes also get shield absorption and knockback, while gate and flag only lose
 * HP. With onepunch set, ME is destroyed after a hit.
 */
using UnityEngine;

public class melescriptE : MonoBehaviour {
	/// <summary>
	/// Base damage; a hit's raw damage D is att + user att + user str / 2.
	/// </summary>
	public float att = 10;
	/// <summary>
	/// Written into the victim's napr whenever knockback reaches 10.
	/// </summary>
	public int anapr = 3;
	public bool disable;
	public Transform user;
	public float stun = 0;
	public GameObject ME;
	/// <summary>
	/// Base knockback; knokRAND is the exclusive upper bound of a random bonus rolled for each
	/// unit-class hit.
	/// </summary>
	public float knokPOW;
	/// <summary>
	/// Last computed knockback, kept between hits; it stays −1 until the first unit-class hit.
	/// </summary>
	float KNOKKNOK = -1;
	public int knokRAND;
	public int  randomN;
	/// <summary>
	/// Per-contact gate: set only when a serial slot is claimed, cleared by the arrow check or
	/// after the hit is applied.
	/// </summary>
	public bool canbe;
    /// <summary>
    /// Drawn in Start from 0 to 999999. Two hitboxes that draw the same number look like one hitbox
    /// to a victim that has stored it.
    /// </summary>
    public int serial;
    public Transform atakuemiyTAR;
    public Transform CONC; // consol
    public GameObject target;
    public int selfDistractionTIME = 1000;
    public int selfDistractionIN = 0;
    public GameObject atakuemiyobj;
    /// <summary>
    /// When true, ME is destroyed after any applied hit.
    /// </summary>
    public bool onepunch;
    /// <summary>
    /// Set only by the squaier shield branch to skip that hit's knockback, and reset after every
    /// unit-class hit.
    /// </summary>
    public bool NOknoK;
    /// <summary>
    /// When true, victims with PlayerControl.unarrow set take no hit, though the serial slot is
    /// still claimed first.
    /// </summary>
    public bool arrow;
    void Start () {
	serial = Random.Range(0, 1000000);
    }
	/// <summary>
	/// Every collider with an accepted tag must carry gameobjscript and PlayerControl, including
	/// gates and flags. user must carry PlayerControl and CONC must carry charflood, because these
	/// components are used directly.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

		if(!disable){
		// Any other tag is ignored, and disable switches the whole hitbox off.
		if(other.tag == "Player" || other.tag == "gate" || other.tag =="flag"){
        atakuemiyTAR = other.transform;
        gameobjscript guid1 = atakuemiyTAR.GetComponent<gameobjscript>();
        PlayerControl armor1 = atakuemiyTAR.GetComponent<PlayerControl>();
        charflood ENEMYS = CONC.GetComponent<charflood>();
            PlayerControl user1 = user.GetComponent<PlayerControl>();
            // Skips the victim if this serial is already in any slot; otherwise takes the first
            // slot that holds −1. Example: with all slots at −1 the serial goes into serial1. With
            // all five slots held by other serials nothing is claimed, so canbe stays false and
            // the contact does nothing.
            if (armor1.serial1 != serial && armor1.serial2 != serial && armor1.serial3 != serial && armor1.serial4 != serial && armor1.serial5 != serial)
            {
                if(armor1.serial1 == -1)
                {
                    armor1.serial1 = serial;
                    canbe = true;
                }else if (armor1.serial2 == -1)
                {
                    armor1.serial2 = serial;
                    canbe = true;
                }else if (armor1.serial3 == -1)
                {
                    armor1.serial3 = serial;
                    canbe = true;
                }else if (armor1.serial4 == -1)
                {
                    armor1.serial4 = serial;
                    canbe = true;
                }else if (armor1.serial5 == -1)
                {
                    armor1.serial5 = serial;
                    canbe = true;
                }
            }
            // Checked after registration, so a blocked arrow still uses up its slot on that
            // victim.
            if(arrow)
            {
                if (armor1.unarrow == true)
                {
                    canbe = false;
                }

            }
         
            if (canbe)
            {

                // Keeps the victim's gameobjscript target from the last applied hit.
                atakuemiyobj = guid1.target;
                // Integer Random.Range excludes the maximum, so this is 1 or 2. That gives a
                // one-in-two chance that a Player-tagged victim's EnemyAI is retargeted to user,
                // and such a victim then needs an EnemyAI.
                int selfDistraction = Random.Range(1,3);
                if (selfDistraction == 2)
                {
                    if(atakuemiyTAR.tag == "Player")
                    {
                        EnemyAI Pls = atakuemiyTAR.GetComponent<EnemyAI>();
                        Pls.target = user;
                    }
                }
                // class_name is an exact string match. The four unit cases share one pattern and
                // differ only in AI component and armour total. A class_name matching no case
                // deals no damage.
                switch (armor1.class_name)
                {
                    case "squaier":
                        {
                            AIsquaier1 use1 = atakuemiyTAR.GetComponent<AIsquaier1>();
                            if (armor1.shield_baff > 0)
                            {
                                armor1.recolsield = true;
                                // Shield rule, with A = arm + allsquaer_armor. If D − A is below
                                // shield_baff, the shield loses the full D and hp is untouched.
                                // Otherwise hp loses D − A − shield_baff and the shield empties.
                                // Example: D 20, A 3, shield 8: 17 ≥ 8, so hp drops by 9 and the
                                // shield goes to 0. With shield 30, 17 < 30, so the shield drops
                                // to 10.
                                if (att +user1.att + (user1.str/2) - armor1.arm - ENEMYS.allsquaer_armor < armor1.shield_baff)
                                {
                                    armor1.shield_baff = armor1.shield_baff - (att + user1.att + (user1.str / 2));
                                    // Only this class's absorbed hit sets NOknoK, so a squaier
                                    // whose shield soaks the blow takes no knockback.
                                    NOknoK = true;
                                }
                                else
                                {
                                    // Same as hp − (D − A − shield_baff): the remaining shield
                                    // points soak part of the hit.
                                    armor1.hp = armor1.hp - (att + user1.att + (user1.str / 2)) + armor1.arm + ENEMYS.allsquaer_armor + armor1.shield_baff;
                                    armor1.shield_baff = 0;
                                }
                            }
                            else
                            {
                                // Without a shield, damage after armour is at least 3; for
                                // example, D − A of 1 still removes 3 hp.
                                if (att + user1.att + (user1.str / 2) - armor1.arm - ENEMYS.allsquaer_armor < 3)
                                {
                                    armor1.hp = armor1.hp - 3;
                                }
                                else
                                {
                                    armor1.hp = armor1.hp - (att + user1.att + (user1.str / 2)) + armor1.arm + ENEMYS.allsquaer_armor;
                                }

                            }
                            // knok
                            randomN = Random.Range(0, knokRAND);

                            // Knockback K = knokPOW + user powpow + user str / 5 + random bonus −
                            // knokREZ. Below 10 nothing happens. From 10 to under 20 it sets napr,
                            // STOP 1 and EventID 5. At 20 or more it also stores K − 20 in overPOW
                            // and sets EventID 6. Example: 12 + 3 + 2 + 4 − 1 = 20 gives EventID 6
                            // with overPOW 0.
                            KNOKKNOK = knokPOW + user1.powpow + user1.str/5 + randomN - armor1.knokREZ;
                            if (!NOknoK)
                            {
                                if (KNOKKNOK >= 10)
                                {
                                    if (KNOKKNOK < 20)
                                    {
                                        armor1.napr = anapr;
                                        armor1.STOP = 1;
                                        // A pending EventID 6 from a stronger hit is not lowered
                                        // to 5 by a weaker one.
                                        if (armor1.napr == anapr && use1.EventID != 6)
                                        {
                                            use1.EventID = 5;
                                        }
                                    }
                                    else if (KNOKKNOK >= 20)
                                    {
                                        armor1.napr = anapr;
                                        use1.overPOW = KNOKKNOK - 20;
                                        armor1.STOP = 1;
                                        if (armor1.napr == anapr)
                                        {
                                            use1.EventID = 6;
                                        }
                                    }
                                }
                            }
                            // Cleared here so the next hit's knockback is not suppressed.
                            NOknoK = false;
                            if (onepunch)
                            {
                                // Destroy takes effect after the current frame, so canbe is still
                                // reset below.
                                Destroy(ME);
                            }
                            break;
                        }
                    // Same rules as squaier but with allarcher_armor; an absorbed hit does not set
                    // NOknoK, so knockback still applies.
                    case "archer":
                        {
                            AIarcher1 use1 = atakuemiyTAR.GetComponent<AIarcher1>();
                            if(armor1.shield_baff > 0)
                            {
                                armor1.recolsield = true;
                                if (att + user1.att + (user1.str / 2) - armor1.arm - ENEMYS.allarcher_armor < armor1.shield_baff)
                                {
                                    armor1.shield_baff = armor1.shield_baff - (att + user1.att + (user1.str / 2));
                                }
                                else
                                {
                                    armor1.hp = armor1.hp - (att + user1.att + (user1.str / 2)) + armor1.arm + ENEMYS.allarcher_armor + armor1.shield_baff;
                                    armor1.shield_baff = 0;
                                }
                            }else
                            {
                                if (att + user1.att + (user1.str / 2) - armor1.arm - ENEMYS.allarcher_armor < 3)
                                {
                                    armor1.hp = armor1.hp - 3;
                                }
                                else
                                {
                                    armor1.hp = armor1.hp - (att + user1.att + (user1.str / 2)) + armor1.arm + ENEMYS.allarcher_armor;
                                }
                            }

                            randomN = Random.Range(0, knokRAND);
                            KNOKKNOK = knokPOW + user1.powpow + user1.str / 5 + randomN - armor1.knokREZ;
                            if (!NOknoK)
                            {
                                if (KNOKKNOK >= 10)
                                {
                                    if (KNOKKNOK < 20)
                                    {
                                        armor1.napr = anapr;
                                        armor1.STOP = 1;
                                        if (armor1.napr == anapr && use1.EventID != 6)
                                        {
                                            use1.EventID = 5;
                                        }
                                    }
                                    else if (KNOKKNOK >= 20)
                                    {
                                        armor1.napr = anapr;
                                        use1.overPOW = KNOKKNOK - 20;
                                        armor1.STOP = 1;
                                        if (armor1.napr == anapr)
                                        {
                                            use1.EventID = 6;
                                        }
                                    }
                                }
                            }
                            NOknoK = false;
                            if (onepunch)
                            {
                                Destroy(ME);
                            }

                            break;
                        }
                    // Same as archer, using allwizard_armor and AIwizard1.
                    case "wizard":
                        {
                            AIwizard1 use1 = atakuemiyTAR.GetComponent<AIwizard1>();
                            if (armor1.shield_baff > 0)
                            {
                                armor1.recolsield = true;
                                if (att + user1.att + (user1.str / 2) - armor1.arm - ENEMYS.allwizard_armor < armor1.shield_baff)
                                {
                                    armor1.shield_baff = armor1.shield_baff - (att + user1.att + (user1.str / 2));
                                }
                                else
                                {
                                    armor1.hp = armor1.hp - (att + user1.att + (user1.str / 2)) + armor1.arm + ENEMYS.allwizard_armor + armor1.shield_baff;
                                    armor1.shield_baff = 0;
                                }
                            }
                            else
                            {
                                if (att + user1.att + (user1.str / 2) - armor1.arm - ENEMYS.allwizard_armor < 3)
                                {
                                    armor1.hp = armor1.hp - 3;
                                }
                                else
                                {
                                    armor1.hp = armor1.hp - (att + user1.att + (user1.str / 2)) + armor1.arm + ENEMYS.allwizard_armor;
                                }
                            }
                            randomN = Random.Range(0, knokRAND);
                            KNOKKNOK = knokPOW + user1.powpow + user1.str / 5 + randomN - armor1.knokREZ;
                            if (!NOknoK)
                            {
                                if (KNOKKNOK >= 10)
                                {
                                    if (KNOKKNOK < 20)
                                    {
                                        armor1.napr = anapr;
                                        armor1.STOP = 1;
                                        if (armor1.napr == anapr && use1.EventID != 6)
                                        {
                                            use1.EventID = 5;
                                        }
                                    }
                                    else if (KNOKKNOK >= 20)
                                    {
                                        armor1.napr = anapr;
                                        use1.overPOW = KNOKKNOK - 20;
                                        armor1.STOP = 1;
                                        if (armor1.napr == anapr)
                                        {
                                            use1.EventID = 6;
                                        }
                                    }
                                }
                            }
                            NOknoK = false;
                            if (onepunch)
                            {
                                Destroy(ME);
                            }
                            break;
                        }
                    // Same as archer, using allmedic_armor and AImedic1.
                    case "medic":
                        {
                            AImedic1 use1 = atakuemiyTAR.GetComponent<AImedic1>();
                            if (armor1.shield_baff > 0)
                            {
                                armor1.recolsield = true;
                                if ( att + user1.att + (user1.str / 2) - armor1.arm - ENEMYS.allmedic_armor < armor1.shield_baff)
                                {
                                    armor1.shield_baff = armor1.shield_baff -( att + user1.att + (user1.str / 2));
                                }
                                else
                                {
                                    armor1.hp = armor1.hp -( att + user1.att + (user1.str / 2)) + armor1.arm + ENEMYS.allmedic_armor + armor1.shield_baff;
                                    armor1.shield_baff = 0;
                                }
                            }
                            else
                            {
                                if ( att + user1.att + (user1.str / 2) - armor1.arm - ENEMYS.allmedic_armor < 3)
                                {
                                    armor1.hp = armor1.hp - 3;
                                }
                                else
                                {
                                    armor1.hp = armor1.hp - ( att + user1.att + (user1.str / 2)) + armor1.arm + ENEMYS.allmedic_armor;
                                }
                            }

                            randomN = Random.Range(0, knokRAND);
                            KNOKKNOK = knokPOW + user1.powpow + user1.str / 5 + randomN - armor1.knokREZ;
                            if (!NOknoK)
                            {
                                if (KNOKKNOK >= 10)
                                {
                                    if (KNOKKNOK < 20)
                                    {
                                        armor1.napr = anapr;
                                        armor1.STOP = 1;
                                        if (armor1.napr == anapr && use1.EventID != 6)
                                        {
                                            use1.EventID = 5;
                                        }
                                    }
                                    else if (KNOKKNOK >= 20)
                                    {
                                        armor1.napr = anapr;
                                        use1.overPOW = KNOKKNOK - 20;
                                        armor1.STOP = 1;
                                        if (armor1.napr == anapr)
                                        {
                                            use1.EventID = 6;
                                        }
                                    }
                                }
                            }
                            NOknoK = false;
                            if (onepunch)
                            {
                                Destroy(ME);
                            }
                            break;
                        }
                    // Gates lose gateHP by D − arm with the same minimum of 3. No shield, class
                    // armour or knockback applies. Example: D 20 and arm 5 remove 15.
                    case "gate":
                        {
                            gate_script use1 = atakuemiyTAR.GetComponent<gate_script>();
                            if ( att + user1.att + (user1.str / 2) - armor1.arm  < 3)
                            {
                                use1.gateHP = use1.gateHP - 3;
                            }
                            else
                            {
                                use1.gateHP = use1.gateHP - ( att + user1.att + (user1.str / 2)) + armor1.arm ;
                            }
                            if (onepunch)
                            {
                                Destroy(ME);
                            }
                            break;
                        }
                    case "flag":
                        {
                            flagHP_scr use1 = atakuemiyTAR.GetComponent<flagHP_scr>();
                            // The warning object is activated on every applied hit to a flag,
                            // before damage is taken.
                            ENEMYS.ur_perdack_is_under_atack.SetActive(true);
                            // Same HP rule as the gate, applied to flagHP_scr.HP.
                            if ( att + user1.att + (user1.str / 2) - armor1.arm  < 3)
                            {
                                use1.HP = use1.HP - 3;
                            }
                            else
                            {
                                use1.HP = use1.HP - ( att + user1.att + (user1.str / 2)) + armor1.arm ;
                            }
                            if (onepunch)
                            {
                                Destroy(ME);
                            }
                            break;
                        }
                }
                // Cleared so the next contact must claim a slot again before it can deal damage.
                canbe = false;
            }

        }

        }

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
