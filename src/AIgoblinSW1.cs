/*
 * Drives one sword goblin enemy each frame through an integer state held in EventID, reading and
 * writing flags on the PlayerControl and EnemyAI components of the same object and on the
 * charflood component found on CONC. Each Update first runs a countdown that re-arms the one-shot
 * SUPER_FPS_SAVER flag. It then forces the state from the animator facing flags and from hit
 * points, and picks a destination gate or stair slot for EnemyAI when none is held. The switch
 * that follows works like this: state 0 compares the goblin's position with the target and moves
 * into state 2, 3 or 7; states 1, 2, 3, 5 and 7 return to 0 once pc.STAP_ME is set; state 6
 * returns when the sprite reaches a listed frame; and state 4 pays out rewards once and disables
 * the component. Animator parameters are addressed by string, so each name here must match the
 * animation controller exactly.
 */
using UnityEngine;

/// <summary>
/// Needs Animator, PlayerControl, EnemyAI and SpriteRenderer on the same GameObject, because Update
/// fetches each with GetComponent and uses the result without a null check; CONC must likewise
/// carry a charflood.
/// </summary>
public class AIgoblinSW1 : MonoBehaviour {

    /// <summary>
    /// Current state, 0 to 7, read by the switch at the end of Update; any other value falls to the
    /// empty default and does nothing. No case in the switch enters state 1, but as a public field
    /// it can be set from the Inspector or from other components.
    /// </summary>
    public int EventID;
    /// <summary>
    /// Position source for the reward object spawned on death; only its x and y are used, and z is
    /// forced to 0.
    /// </summary>
    public Transform netarget;
    /// <summary>
    /// Copy of EAI.target taken on every state-0 frame; its position and tag decide which window
    /// test fires.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Redrawn on every state-0 frame; only the value 1 and the values 2 to 11 trigger anything.
    /// </summary>
    public int randomN;
    /// <summary>
    /// Set while state 1 runs and cleared when state 1 ends through pc.STAP_ME; if state 1 is left
    /// another way it stays true, and the top of Update keeps clearing the four d flags.
    /// </summary>
    private bool stackdeb;
    public bool STAP_HIM;
    public bool animirooyoos;
    /// <summary>
    /// Step size for state 6, divided by 100 for each move; for example, 5 gives 0.05 units a step.
    /// </summary>
    public float overPOW;
    public Transform CONC;
    /// <summary>
    /// Counts the extra state-6 steps taken after each first step, capped at 15; it is reset to 0
    /// when state 6 ends on an exit frame.
    /// </summary>
    public int posT;
    /// <summary>
    /// True while my_way holds a chosen slot; it is cleared when EnemyAI's target becomes null or
    /// EAI.nothing, which starts a new search.
    /// </summary>
    public bool ifound;
    public Transform my_way;
    public int antistack;
    /// <summary>
    /// Replaces the EnemyAI target when the chosen stair slot reports onstair; while it is null
    /// that override is skipped.
    /// </summary>
    public Transform laztar;
    /// <summary>
    /// Extra half-width added to the state-0 windows when the target is tagged gate: 0.3 for gates,
    /// 0 otherwise. YtarDEB does the same for the y axis in one narrow window.
    /// </summary>
    public float XtarDEB;
    public float YtarDEB;
    public Transform nagrT;
    public Transform nagrG;
    public GameObject EBANY_UNTY_N;
    /// <summary>
    /// Starts at 0, so the first frame with SUPER_FPS_SAVER false re-arms the flag at once; after
    /// that the flag stays false for 140 frames before it is re-armed again.
    /// </summary>
    private int fps_saver_countdown;
    /// <summary>
    /// One-shot gate: a state clears its group of animator bools only on a frame where this is
    /// true, then sets it false so the clearing is not repeated every frame. State 0 sets it true
    /// again, and so do several flag-setting branches.
    /// </summary>
    public bool SUPER_FPS_SAVER = true;
    public bool noway = true;
    /// <summary>
    /// Destroyed together with the EnemyAI component when the death payout runs.
    /// </summary>
    public GameObject myvolume_pack;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {

        // Re-arms the one-shot flag on a timer, so a state that stays active has its animator
        // bools cleared again every 141 frames.
        if (!SUPER_FPS_SAVER)
        {
            if (fps_saver_countdown > 0)
            {
                fps_saver_countdown--;
            }
            else
            {
                fps_saver_countdown = 140;
                SUPER_FPS_SAVER = true;
            }
        }


        // Runs before the state switch: while any 1-facing flag is still set, the state is forced
        // back to 0 every frame. Those flags are set when a state ends, and state 0 clears them
        // only when pc.jastwalk is true, so until then no other state survives past the frame it
        // was entered.
        Animator anim = GetComponent<Animator>();
        if(anim.GetBool("1Up") || anim.GetBool("1Down") || anim.GetBool("1Left") || anim.GetBool("1Right"))
        {
            EventID = 0;

        }
        PlayerControl pc = GetComponent<PlayerControl>();
        if(pc.animspeed == 0 && pc.jastwalk == false)
        {
            anim.speed = 1;
        }
        // Placed after the facing check so that a goblin at 0 hp or less enters state 4 even when
        // a 1-facing flag would force state 0. Because this repeats every frame, state 4 cannot be
        // left while hp stays at or below 0.
        if(pc.hp <= 0)
        {
            EventID = 4;
            pc.dead = true;
        }
        EnemyAI EAI = GetComponent<EnemyAI>();
        // CONC's charflood holds the shared gate and stair slot references; when havagate is false
        // the goblin is marked behaynd_wall and the whole slot search is skipped.
        charflood ch = CONC.GetComponent<charflood>();

        if (ch.havagate)
        {
            // A search runs only when no slot is held and the goblin is not behind the wall; it
            // sets charflood.chekslot_pleace before drawing.
            if (!ifound && pc.behaynd_wall == false)
            {
                ch.chekslot_pleace = true;
                int rd = 0;
                // Loops until a slot is chosen. antistack caps this at about 100 attempts per
                // search; a search that reaches the cap ends with nothing.
                antistack = 0;
                while (!ifound)
                {
                    if (antistack > 100)
                    {
                        ifound = true;
                        my_way = EAI.nothing;
                    }
                    else
                    {
                        antistack++;
                    }
                    // When so_close is set, one of the three gates is taken at once without
                    // checking its zanyato flag: Range(1, 4) yields 1, 2 or 3.
                    if (ch.so_close)
                    {
                        rd = UnityEngine.Random.Range(1, 4);
                    switch (rd)
                    {
                        case 1:
                            my_way = ch.gate1;
                            ifound = true;
                            break;
                        case 2:
                            my_way = ch.gate2;
                            ifound = true;
                            break;
                        case 3:
                            my_way = ch.gate3;
                            ifound = true;
                            break;
                    }
                    }else{
                    // Range(1, 17) yields 1 to 16, and 14, 15 and 16 are folded onto 1, 2 and 3.
                    // Each gate is therefore drawn with chance 2/16 and each of the ten stair
                    // slots with 1/16. A drawn slot is accepted only if its zanyato flag is true;
                    // otherwise the loop draws again.
                    rd = UnityEngine.Random.Range(1, 17);
                    if(rd == 14)
                    {
                        rd = 1;
                    }
                    if (rd == 15)
                    {
                        rd = 2;
                    }
                    if (rd == 16)
                    {
                        rd = 3;
                    }
                    switch (rd)
                    {
                        case 1:
                            // Each gate must carry a gate_script; if one lacks it, reading zanyato
                            // throws a NullReferenceException when that number is drawn.
                            gate_script a = ch.gate1.GetComponent<gate_script>();
                            if (a.zanyato)
                            {
                                my_way = ch.gate1;
                                ifound = true;
                            }
                            break;
                        case 2:
                            gate_script b = ch.gate2.GetComponent<gate_script>();
                            if (b.zanyato)
                            {
                                my_way = ch.gate2;
                                ifound = true;
                            }
                            break;
                        case 3:
                            gate_script c = ch.gate3.GetComponent<gate_script>();
                            if (c.zanyato)
                            {
                                my_way = ch.gate3;
                                ifound = true;
                            }
                            break;
                        case 4:
                            // Numbers 4 to 13 map in order to stairslot1 through stairslot10,
                            // which are checked through stair_slot_sc instead of gate_script.
                            stair_slot_sc d = ch.stairslot1.GetComponent<stair_slot_sc>();
                            if (d.zanyato)
                            {
                                my_way = ch.stairslot1;
                                ifound = true;
                            }
                            break;
                        case 5:
                            stair_slot_sc e = ch.stairslot2.GetComponent<stair_slot_sc>();
                            if (e.zanyato)
                            {
                                my_way = ch.stairslot2;
                                ifound = true;
                            }
                            break;
                        case 6:
                            stair_slot_sc f = ch.stairslot3.GetComponent<stair_slot_sc>();
                            if (f.zanyato)
                            {
                                my_way = ch.stairslot3;
                                ifound = true;
                            }
                            break;
                        case 7:
                            stair_slot_sc g = ch.stairslot4.GetComponent<stair_slot_sc>();
                            if (g.zanyato)
                            {
                                my_way = ch.stairslot4;
                                ifound = true;
                            }
                            break;
                        case 8:
                            stair_slot_sc h = ch.stairslot5.GetComponent<stair_slot_sc>();
                            if (h.zanyato)
                            {
                                my_way = ch.stairslot5;
                                ifound = true;
                            }
                            break;
                        case 9:
                            stair_slot_sc i = ch.stairslot6.GetComponent<stair_slot_sc>();
                            if (i.zanyato)
                            {
                                my_way = ch.stairslot6;
                                ifound = true;
                            }
                            break;
                        case 10:
                            stair_slot_sc j = ch.stairslot7.GetComponent<stair_slot_sc>();
                            if (j.zanyato)
                            {
                                my_way = ch.stairslot7;
                                ifound = true;
                            }
                            break;
                        case 11:
                            stair_slot_sc k = ch.stairslot8.GetComponent<stair_slot_sc>();
                            if (k.zanyato)
                            {
                                my_way = ch.stairslot8;
                                ifound = true;
                            }
                            break;
                        case 12:
                            stair_slot_sc l = ch.stairslot9.GetComponent<stair_slot_sc>();
                            if (l.zanyato)
                            {
                                my_way = ch.stairslot9;
                                ifound = true;
                            }
                            break;
                        case 13:
                            stair_slot_sc m = ch.stairslot10.GetComponent<stair_slot_sc>();
                            if (m.zanyato)
                            {
                                my_way = ch.stairslot10;
                                ifound = true;
                            }
                            break;
                    }
                    }
                }
                // When the loop gave up this is nothing, which clears the choice below so a new
                // slot is searched next frame.
                EAI.target = my_way;
            }
            // Keeps the held slot only while EnemyAI still targets something real; if its target
            // is null or EAI.nothing, both fields are cleared and the next frame searches again.
            if (pc.behaynd_wall == false && ifound)
            {
                if (EAI.target == null || EAI.target == EAI.nothing)
                {
                    my_way = null;
                    ifound = false;
                }
            }
            // Redirects EnemyAI to laztar once the chosen stair slot reports onstair, and clears
            // pc.staystop so that state 0 uses its narrow windows instead of going to state 7.
            if (ifound && (laztar != null) && pc.behaynd_wall == false)
            {
                // Only a stair slot carries a stair_slot_sc; a gate picked above has none.
                stair_slot_sc slot = my_way.GetComponent<stair_slot_sc>();
                if (slot != null && slot.onstair)
                {
                    EAI.target = laztar;
                    pc.staystop = false;
                }
            }
        }
        else
        {
            // Setting behaynd_wall also blocks the slot search and the slot checks above on any
            // later frame while the flag stays true.
            pc.behaynd_wall = true;
        }

        // Clears the four d flags whenever state 1 is no longer active but stackdeb shows it ran,
        // for example after damage moved state 1 to state 5 before its normal end.
        if(EventID != 1 && stackdeb == true)
        {
            anim.SetBool("dRight", false);
            anim.SetBool("dLeft", false);
            anim.SetBool("dUp", false);
            anim.SetBool("dDown", false);
        }
        // Movement speed is recomputed every frame from USEsk1: 1 while it is set, 3 otherwise.
        if (pc.USEsk1 == true)
        {
            pc.playerSpeed = 1f;
        }
        else
        {
            pc.playerSpeed = 3;
        }
        switch (EventID)
        {
            case 0://state - react
            // Re-arming here means the next state entered clears its animator bools on its first
            // frame.
            SUPER_FPS_SAVER = true;
            if (pc.jastwalk)
            {
                anim.SetBool("1Right", false);
                anim.SetBool("1Left", false);
                anim.SetBool("1Up", false);
                anim.SetBool("1Down", false);
            }
            // Range(-200, 12) returns -200 to 11. Only 1 runs the wide windows (1 chance in 212),
            // and 2 to 11 run the narrow ones (10 in 212); every other value leaves the goblin
            // idle this frame.
            randomN = UnityEngine.Random.Range(-200, 12);
            if (pc.jastwalk == true)
            {
                pc.STOP = 0;
            }
            STAP_HIM = false;
            target = EAI.target;
            // Sets state 5, but the window tests below still run in this pass and can overwrite it
            // with 2, 3 or 7.
            if(pc.haveadamage == true)
            {
                EventID = 5;
            }
            anim.SetBool("fDown", false);
            anim.SetBool("fUp", false);
            anim.SetBool("fLeft", false);
            anim.SetBool("fRight", false);
            // The target must not be null here. The gate tag widens the x window by 0.3 on each
            // side, and in the first narrow window it widens the y window too.
            if(target.tag == "gate")
            {
                XtarDEB = 0.3f;
                YtarDEB = 0.3f;
            }else
            {
                XtarDEB = 0;
                YtarDEB = 0;
            }
            // Each wide window turns the goblin toward the target when it sits 0.1 to 1.1 units
            // off along one axis and inside the band on the other axis, and every window requires
            // pc.jastwalk. Example with a gate target at (5, 5): x in (4.6, 5.4) and y in (3.9,
            // 4.9) means the goblin is below it, giving rUp, napr 1 and state 3. The four windows
            // do not overlap.
            if (randomN == 1) {

                    if (transform.position.x > target.position.x - (0.1f + XtarDEB))
                    {
                        if (transform.position.x < target.position.x + (0.1f + XtarDEB))
                        {
                            if (transform.position.y > target.position.y - 1.1f)
                            {
                                if (transform.position.y < target.position.y - 0.1f && pc.jastwalk == true)
                                {

                                    anim.SetBool("Right", false);
                                    anim.SetBool("Left", false);
                                    anim.SetBool("Up", false);
                                    anim.SetBool("Down", false);
                                    anim.SetBool("rUp", true);
                                    pc.napr = 1;
                                    anim.speed = 1;
                                    pc.STOP = 1;
                                    EventID = 3;
                                }
                            }
                        }
                    }
                    // Mirror of the previous window for a goblin 0.1 to 1.1 units above the
                    // target: it faces down, with napr 3.
                    if (transform.position.x > target.position.x - (0.1f + XtarDEB))
                    {
                        if (transform.position.x < target.position.x + (0.1f + XtarDEB))
                        {
                            if (transform.position.y < target.position.y + 1.1f)
                            {
                                if (transform.position.y > target.position.y + 0.1f && pc.jastwalk == true)
                                {

                                    anim.SetBool("Right", false);
                                    anim.SetBool("Left", false);
                                    anim.SetBool("Up", false);
                                    anim.SetBool("Down", false);
                                    anim.SetBool("rDown", true);
                                    pc.napr = 3;
                                    anim.speed = 1;
                                    pc.STOP = 1;
                                    EventID = 3;
                                }
                            }
                        }
                    }
                    // Goblin 0.1 to 1.1 units to the right of the target and within 0.1 in y: it
                    // faces left, with napr 4. The two side windows ignore XtarDEB.
                    if (transform.position.x > target.position.x + 0.1f)
                    {
                        if (transform.position.x < target.position.x + 1.1f)
                        {
                            if (transform.position.y < target.position.y + 0.1f)
                            {
                                if (transform.position.y > target.position.y - 0.1f && pc.jastwalk == true)
                                {

                                    anim.SetBool("Right", false);
                                    anim.SetBool("Left", false);
                                    anim.SetBool("Up", false);
                                    anim.SetBool("Down", false);
                                    anim.SetBool("rLeft", true);
                                    pc.napr = 4;
                                    anim.speed = 1;
                                    pc.STOP = 1;
                                    EventID = 3;
                                }
                            }
                        }
                    }
                    // Goblin 0.1 to 1.1 units to the left of the target and within 0.1 in y: it
                    // faces right, with napr 2.
                    if (transform.position.x > target.position.x - 1.1f)
                    {
                        if (transform.position.x < target.position.x - 0.1f)
                        {
                            if (transform.position.y < target.position.y + 0.1f)
                            {
                                if (transform.position.y > target.position.y - 0.1f && pc.jastwalk == true)
                                {

                                    anim.SetBool("Right", false);
                                    anim.SetBool("Left", false);
                                    anim.SetBool("Up", false);
                                    anim.SetBool("Down", false);
                                    anim.SetBool("rRight", true);
                                    pc.napr = 2; 
                                    anim.speed = 1;
                                    pc.STOP = 1;
                                    EventID = 3;
                                }
                            }
                        }
                    }
            }
            // The narrow windows use 0.36 instead of 1.1 and lead to state 2 with
            // SKAZHI_SPIDU_STOP set. They run only when pc.staystop is false; otherwise the goblin
            // goes to state 7.
            if (randomN > 1) {
                if (pc.staystop == false)
                {
                    if (transform.position.x > target.position.x - (0.1f + XtarDEB))
                    {
                        if (transform.position.x < target.position.x + (0.1f + XtarDEB))
                        {
                            if (transform.position.y > target.position.y - (0.36f + YtarDEB))
                            {
                                // Only this window adds YtarDEB. With a gate target at (5, 5) it
                                // accepts x in (4.6, 5.4) and y in (4.34, 5.2), so it also reaches
                                // slightly above the target.
                                if (transform.position.y < target.position.y - 0.1f + YtarDEB && pc.jastwalk == true)
                                {

                                    anim.SetBool("Right", false);
                                    anim.SetBool("Left", false);
                                    anim.SetBool("Up", false);
                                    anim.SetBool("Down", false);
                                    anim.SetBool("sUp", true);
                                    anim.speed = 1;
                                    pc.SKAZHI_SPIDU_STOP = 1;
                                    pc.napr = 1;
                                    EventID = 2;
                                }
                            }
                        }
                    }
                    if (transform.position.x > target.position.x - 0.1f)
                    {
                        if (transform.position.x < target.position.x + 0.1f)
                        {
                            if (transform.position.y < target.position.y + 0.36f)
                            {
                                if (transform.position.y > target.position.y + 0.1f && pc.jastwalk == true)
                                {

                                    anim.SetBool("Right", false);
                                    anim.SetBool("Left", false);
                                    anim.SetBool("Up", false);
                                    anim.SetBool("Down", false);
                                    anim.SetBool("sDown", true);
                                    pc.napr = 3;
                                    anim.speed = 1;
                                    pc.SKAZHI_SPIDU_STOP = 1;
                                    EventID = 2;
                                }
                            }
                        }
                    }
                    if (transform.position.x > target.position.x + 0.1f)
                    {
                        if (transform.position.x < target.position.x + 0.36f)
                        {
                            if (transform.position.y < target.position.y + 0.1f)
                            {
                                if (transform.position.y > target.position.y - 0.1f && pc.jastwalk == true)
                                {

                                    anim.SetBool("Right", false);
                                    anim.SetBool("Left", false);
                                    anim.SetBool("Up", false);
                                    anim.SetBool("Down", false);
                                    anim.SetBool("sLeft", true);
                                    pc.napr = 4;
                                    anim.speed = 1;
                                    pc.SKAZHI_SPIDU_STOP = 1;
                                    EventID = 2;
                                }
                            }
                        }
                    }
                    if (transform.position.x > target.position.x - 0.36f)
                    {
                        if (transform.position.x < target.position.x - 0.1f)
                        {
                            if (transform.position.y < target.position.y + 0.1f)
                            {
                                if (transform.position.y > target.position.y - 0.1f && pc.jastwalk == true)
                                {
                                    anim.SetBool("Right", false);
                                    anim.SetBool("Left", false);
                                    anim.SetBool("Up", false);
                                    anim.SetBool("Down", false);
                                    anim.SetBool("sRight", true);
                                    pc.napr = 2;
                                    anim.speed = 1;
                                    pc.SKAZHI_SPIDU_STOP = 1;
                                    EventID = 2;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With staystop set, the goblin goes to state 7 and raaar is raised at once,
                    // whatever its position.
                    EventID = 7;
                    anim.SetBool("raaar", true);
                    anim.speed = 1; 
                }
            }
            break;

            // State 1 moves the goblin each frame by PlayerControl's ANIMOV offsets, with both
            // stop fields held at 1, until pc.STAP_ME ends it.
            case 1:

            // Damage and keepdown only change EventID, and the rest of the case still runs this
            // frame. Keepdown is tested second, so state 6 wins over state 5; states 2, 3 and 7
            // use the same order.
            if(pc.haveadamage == true)
            {
                EventID = 5;
            }
            if(pc.keepdown == true)
            {
                EventID = 6;
            }
            pc.STOP = 1;
            pc.SKAZHI_SPIDU_STOP = 1;
            // The offsets are applied in the object's local space once per frame, so the distance
            // covered depends on how many frames the state lasts.
            transform.Translate(new Vector3(pc.ANIMOV_X, pc.ANIMOV_Y, 0));
            if (pc.USEsk2)
            {
                anim.SetBool("dRight", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dDown", false);
            }
            else
            {
                // Dash flags are chosen by napr: 1 up, 2 right, 3 down, 4 left, as in the return to
                // idle below.
                switch (pc.napr)
                {
                    case 1:
                        anim.SetBool("dUp", true);
                        break;
                    case 2:
                        anim.SetBool("dRight", true);
                        break;
                    case 3:
                        anim.SetBool("dDown", true);
                        break;
                    case 4:
                        anim.SetBool("dLeft", true);
                        break;
                }
            }
            // On the first frame of the state the four walk flags are cleared; the countdown at
            // the top re-arms this clearing every 141 frames.
            if (SUPER_FPS_SAVER == true)
            {
                SUPER_FPS_SAVER = false;
                anim.SetBool("Right", false);
                anim.SetBool("Left", false);
                anim.SetBool("Up", false);
                anim.SetBool("Down", false);
            }
            stackdeb = true;
            // Normal end of state 1: it clears the d flags, releases both stop fields, sets the
            // facing flag for napr and returns to idle. That facing flag then keeps the top check
            // forcing state 0 until state 0 clears it.
            if (pc.STAP_ME == true)
            {
                STAP_HIM = false;
                anim.SetBool("dDown", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dRight", false);
                
                pc.SKAZHI_SPIDU_STOP = 0;
                pc.STOP = 0;
                transform.Translate(new Vector3(0, 0, 0));
                switch (pc.napr)
                {
                    case 1:
                        anim.SetBool("1Up", true);
                        break;
                    case 2:
                        anim.SetBool("1Right", true);
                        break;
                    case 3:
                        anim.SetBool("1Down", true);
                        break;
                    case 4:
                        anim.SetBool("1Left", true);
                        break;
                }
                stackdeb = false;
                STAP_HIM = false;
                EventID = 0;

            }
            break;
                // State 2 only waits, without moving. It ends only when pc.STAP_ME is true and
                // napr is 1 to 4; each branch clears the s flags, frees SKAZHI_SPIDU_STOP and
                // STOP, and sets the matching facing flag.
                case 2:
            if(pc.haveadamage == true)
            {
                EventID = 5;
            }
            if(pc.keepdown == true)
            {
                EventID = 6;
            }
            if(SUPER_FPS_SAVER == true)
            {
                SUPER_FPS_SAVER = false;
                anim.SetBool("sDown",false);
                anim.SetBool("sUp",false);
                anim.SetBool("sLeft",false);
                anim.SetBool("sRight",false);
            }                        
            // With a napr outside 1 to 4 no branch matches, and the state is left unchanged.
            switch(pc.napr)
            {
                case 1:
                    if(pc.STAP_ME == true)
                    {
                        anim.SetBool("sDown",false);
                        anim.SetBool("sUp",false);
                        anim.SetBool("sLeft",false);
                        anim.SetBool("sRight",false);
                        pc.SKAZHI_SPIDU_STOP = 0;
                        transform.Translate(new Vector3(0,0,0));
                        anim.SetBool("1Up",true);
                        EventID = 0;   
                        pc.STOP = 0;                                                                                          
                    }

                break;
                case 2:
                    if(pc.STAP_ME == true)
                    {
                        anim.SetBool("sDown",false);
                        anim.SetBool("sUp",false);
                        anim.SetBool("sLeft",false);
                        anim.SetBool("sRight",false);
                        pc.SKAZHI_SPIDU_STOP = 0;
                        transform.Translate(new Vector3(0,0,0));
                        anim.SetBool("1Right",true);
                        EventID = 0;       
                        pc.STOP = 0;                                                                                         
                    }

                break;
                case 3:
                    if(pc.STAP_ME == true)
                    {
                        anim.SetBool("sDown",false);
                        anim.SetBool("sUp",false);
                        anim.SetBool("sLeft",false);
                        anim.SetBool("sRight",false);
                        pc.SKAZHI_SPIDU_STOP = 0;
                        transform.Translate(new Vector3(0,0,0));
                        anim.SetBool("1Down",true);
                        EventID = 0;   
                        pc.STOP = 0;                                                                                          
                    }

                break;
                case 4:
                    if(pc.STAP_ME == true)
                    {
                        anim.SetBool("sDown",false);
                        anim.SetBool("sUp",false);
                        anim.SetBool("sLeft",false);
                        anim.SetBool("sRight",false);
                        pc.SKAZHI_SPIDU_STOP = 0;
                        transform.Translate(new Vector3(0,0,0));
                        anim.SetBool("1Left",true);
                        EventID = 0;   
                        pc.STOP = 0;                                                                                          
                    }

                break;
            }
            break;
                // State 3 is entered from the wide windows of state 0; damage and keepdown act on
                // it as they do in state 1.
                case 3:
            if(pc.haveadamage == true)
            {
                EventID = 5;
            }
            if(pc.keepdown == true)
            {
                EventID = 6;
            }
            // While the sprite's string form equals one of the listed frame names, the goblin is
            // nudged 0.02 units per frame along one axis. Each line checks its own names, so
            // renaming those sprites in the assets changes this movement.
            if(gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_43 (UnityEngine.Sprite)" || gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_44 (UnityEngine.Sprite)"){transform.Translate(new Vector3(0,-0.02f,0));}
            if(gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_46 (UnityEngine.Sprite)" || gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_45 (UnityEngine.Sprite)" || gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_smup_1 (UnityEngine.Sprite)"){transform.Translate(new Vector3(-0.02f,0,0));}
            if(gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_53 (UnityEngine.Sprite)" || gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_54 (UnityEngine.Sprite)" || gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_smup_0 (UnityEngine.Sprite)"){transform.Translate(new Vector3(0.02f,0,0));}
            if(gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_58 (UnityEngine.Sprite)" || gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblinsword_59 (UnityEngine.Sprite)"){transform.Translate(new Vector3(0,0.02f,0));}
            if(SUPER_FPS_SAVER == true)
            {
                SUPER_FPS_SAVER = false;
                anim.SetBool("rDown",false);
                anim.SetBool("rUp",false);
                anim.SetBool("rLeft",false);
                anim.SetBool("rRight",false);
            }                        
            // Ends on pc.STAP_ME as state 2 does, except that SKAZHI_SPIDU_STOP is not reset here,
            // since state 0 never set it on the way into state 3.
            switch(pc.napr)
            {
                case 1:
                    if(pc.STAP_ME == true)
                    {
                        anim.SetBool("rDown",false);
                        anim.SetBool("rUp",false);
                        anim.SetBool("rLeft",false);
                        anim.SetBool("rRight",false);
                        transform.Translate(new Vector3(0,0,0));
                        anim.SetBool("1Up",true);
                        EventID = 0;    
                        pc.STOP = 0;                                                                                         
                    }

                break;
                case 2:
                    if(pc.STAP_ME == true)
                    {
                        anim.SetBool("rDown",false);
                        anim.SetBool("rUp",false);
                        anim.SetBool("rLeft",false);
                        anim.SetBool("rRight",false);
                        transform.Translate(new Vector3(0,0,0));
                        anim.SetBool("1Right",true);
                        EventID = 0;   
                        pc.STOP = 0;                                                                                          
                    }

                break;
                case 3:
                    if(pc.STAP_ME == true)
                    {
                        anim.SetBool("rDown",false);
                        anim.SetBool("rUp",false);
                        anim.SetBool("rLeft",false);
                        anim.SetBool("rRight",false);
                        transform.Translate(new Vector3(0,0,0));
                        anim.SetBool("1Down",true);
                        EventID = 0;   
                        pc.STOP = 0;                                                                                          
                    }

                break;
                case 4:
                    if(pc.STAP_ME == true)
                    {
                        anim.SetBool("rDown",false);
                        anim.SetBool("rUp",false);
                        anim.SetBool("rLeft",false);
                        anim.SetBool("rRight",false);
                        transform.Translate(new Vector3(0,0,0));
                        anim.SetBool("1Left",true);
                        EventID = 0;  
                        pc.STOP = 0;                                                                                           
                    }

                break;
            }
            break;
        // State 5 holds both stop fields, clears all five directional groups on its first frame,
        // and then each frame moves the goblin by the ANIMOV offsets.
        case 5:
            pc.SKAZHI_SPIDU_STOP = 1;
            pc.STOP = 1;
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

                anim.SetBool("rRight", false);
                anim.SetBool("rLeft", false);
                anim.SetBool("rUp", false);
                anim.SetBool("rDown", false);
            }
            transform.Translate(new Vector3(pc.ANIMOV_X, pc.ANIMOV_Y, 0));
            // While pc.haveadamage is false, the h flag for napr is set and the one-shot flag is
            // re-armed. The clearing block above therefore runs again next frame before the flag
            // is set once more.
            if(pc.haveadamage == false)
            {
                switch (pc.napr)
                {
                    case 1:
                        anim.SetBool("hUp", true);
                        SUPER_FPS_SAVER = true;
                        break;
                    case 2:
                        anim.SetBool("hRight", true);
                        SUPER_FPS_SAVER = true;
                        break;
                    case 3:
                        anim.SetBool("hDown", true);
                        SUPER_FPS_SAVER = true;
                        break;
                    case 4:
                        anim.SetBool("hLeft", true);
                        SUPER_FPS_SAVER = true;
                        break;
                }
            }
            // Ends on pc.STAP_ME like the other states, returning to idle with the facing flag for
            // napr.
            if (pc.STAP_ME == true)
            {
                anim.SetBool("hDown", false);
                anim.SetBool("hUp", false);
                anim.SetBool("hLeft", false);
                anim.SetBool("hRight", false);
                pc.SKAZHI_SPIDU_STOP = 0;
                pc.STOP = 0;
                switch (pc.napr)
                {
                    case 1:
                        anim.SetBool("1Up", true);
                        break;
                    case 2:
                        anim.SetBool("1Right", true);
                        break;
                    case 3:
                        anim.SetBool("1Down", true);
                        break;
                    case 4:
                        anim.SetBool("1Left", true);
                        break;
                }
                EventID = 0;
            }
                break;
            // State 6 pushes the goblin away from the way it faces: napr 1 moves it down, 3 up, 2
            // left and 4 right, each step overPOW/100 long.
            case 6:
                    STAP_HIM = false;
                    pc.STOP = 1;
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

                        anim.SetBool("rRight", false);
                        anim.SetBool("rLeft", false);
                        anim.SetBool("rUp", false);
                        anim.SetBool("rDown", false);
                    }
                    // On the first frame for a direction the goblin takes one step, sets the f
                    // flag, re-arms the one-shot flag and marks animirooyoos; later frames add up
                    // to 15 more steps counted by posT. Example: overPOW 5 gives 0.05 per step, so
                    // 0.8 units over 16 steps.
                    if (pc.napr == 1)
                    {
                        if (animirooyoos == false)
                        {
                            transform.Translate(new Vector3(0, -overPOW / 100, 0));
                            anim.SetBool("fUp", true);
                            SUPER_FPS_SAVER = true;
                            animirooyoos = true;
                        }else { if (posT < 15) { posT++; transform.Translate(new Vector3(0, -overPOW / 100, 0)); } }
                    }
                    // Each of the four exit checks compares the current sprite with one frame name
                    // and is tested whatever napr is. A match sets a facing flag, frees movement,
                    // resets posT and animirooyoos, and returns to idle.
                    if (gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblin1sword_21 (UnityEngine.Sprite)")
                    {
                        anim.SetBool("1Up", true);
                    anim.SetBool("fDown", false);
                    anim.SetBool("fUp", false);
                    anim.SetBool("fLeft", false);
                    anim.SetBool("fRight", false);
                    pc.SKAZHI_SPIDU_STOP = 0;
                    pc.STOP = 0;
                    transform.Translate(new Vector3(0, 0, 0));
                        posT = 0;
                        print("vverh");
                    animirooyoos = false;
                        EventID = 0;
                    }                                                                              
                    if (pc.napr == 3)
                    {
                        if (animirooyoos == false)
                        {
                            transform.Translate(new Vector3(0, overPOW / 100, 0));
                            anim.SetBool("fDown", true);
                            SUPER_FPS_SAVER = true;
                            animirooyoos = true;
                        }else { if (posT < 15) { posT++; transform.Translate(new Vector3(0, overPOW / 100, 0)); } }
                    }
                    if (gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblin1sword_3 (UnityEngine.Sprite)")
                    {
                        anim.SetBool("1Down", true);
                    anim.SetBool("fDown", false);
                    anim.SetBool("fUp", false);
                    anim.SetBool("fLeft", false);
                    anim.SetBool("fRight", false);
                    pc.SKAZHI_SPIDU_STOP = 0;
                    pc.STOP = 0;
                    transform.Translate(new Vector3(0, 0, 0));
                        posT = 0;
                    animirooyoos = false;
                    EventID = 0;
                }
                    if (pc.napr == 2)
                    {
                        if (animirooyoos == false)
                        {
                            transform.Translate(new Vector3(-overPOW / 100, 0, 0));
                            anim.SetBool("fLeft", true);
                            SUPER_FPS_SAVER = true;
                            animirooyoos = true;
                        }else { if (posT < 15) { posT++; transform.Translate(new Vector3(-overPOW / 100, 0, 0)); } }
                    }
                    if (gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblin1sword_15 (UnityEngine.Sprite)")
                    {
                    anim.SetBool("fDown", false);
                    anim.SetBool("fUp", false);
                    anim.SetBool("fLeft", false);
                    anim.SetBool("fRight", false);
                    pc.SKAZHI_SPIDU_STOP = 0;
                    pc.STOP = 0;
                    transform.Translate(new Vector3(0, 0, 0));
                        posT = 0;
                    animirooyoos = false;
                    anim.SetBool("1Right", true);
                    EventID = 0;
                    }                   
                    if (pc.napr == 4)
                    {
                        if (animirooyoos == false)
                        {
                            transform.Translate(new Vector3(overPOW / 100, 0, 0));
                            anim.SetBool("fRight", true);
                            SUPER_FPS_SAVER = true;
                            animirooyoos = true;
                        }else { if (posT < 15) { posT++; transform.Translate(new Vector3(overPOW / 100, 0, 0)); } }
                    }
                    if (gameObject.GetComponent<SpriteRenderer>().sprite.ToString() == "goblin1sword_7 (UnityEngine.Sprite)")
                    {
                    anim.SetBool("fDown", false);
                    anim.SetBool("fUp", false);
                    anim.SetBool("fLeft", false);
                    anim.SetBool("fRight", false);
                    pc.SKAZHI_SPIDU_STOP = 0;
                    pc.STOP = 0;
                        posT = 0;
                    animirooyoos = false;
                    transform.Translate(new Vector3(0, 0, 0));
                    anim.SetBool("1Left", true);                                                
                        EventID = 0;
                    }
                    // While the sprite is none of the listed frame names, animirooyoos is cleared
                    // and the animator speed is reset to 1, so the next frame takes the first-step
                    // branch again.
                    if (gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_0 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_1 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_2 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_3 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_4 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_5 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_6 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_7 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_8 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_9 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_10 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_11 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_12 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_13 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_14 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_15 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_16 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_17 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "gupdate1_18 (UnityEngine.Sprite)" && gameObject.GetComponent<SpriteRenderer>().sprite.ToString() != "goblin1sword_4 (UnityEngine.Sprite)"){
                    animirooyoos = false;
                    anim.speed = 1;
                }                                                                                                                                                                                                    
                break;
            case 4://state - DIE
            // Entered every frame while pc.hp is 0 or less; it holds both stop fields and, on its
            // first frame, clears all six directional groups.
            pc.STOP = 1;
            pc.SKAZHI_SPIDU_STOP = 1;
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
            // The payout needs both pc.fallen and pc.dead; before pc.fallen is set, only the f
            // flag is shown.
            if (pc.fallen == true)
            {
                if (pc.dead == true)
                {
                // anim.speed doubles as a run-once guard: it is set to 0 immediately, so the
                // payout below cannot repeat.
                if (anim.speed != 0)
                    {
                        anim.speed = 0;
                        anim.enabled = false;
                        // The reward clone of charflood.nagrG is created at (-100, -100), moved to
                        // netarget's x and y, then activated with expP set to 20.
                        GameObject mynagr = Instantiate(CONC.GetComponent<charflood>().nagrG, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
                        STAP_HIM = true;
                        mynagr.transform.position = new Vector3(netarget.position.x,netarget.position.y,0);
                        EBANY_UNTY_N = mynagr;
                        EBANY_UNTY_N.SetActive(true);
                        nagrade_zone nagradka = EBANY_UNTY_N.GetComponent<nagrade_zone>();
                        nagradka.expP = 20;
                        // Gold gets a fixed 40, and Range(1, 4), meaning 1 to 3, adds either 10
                        // more gold, 5 wood or 5 stone, so one kill gives 40 or 50 gold. The enemy
                        // population count also drops by one.
                        resurs resources = CONC.GetComponent<charflood>().resurse.GetComponent<resurs>();
                        resources.gold = resources.gold + 40;
                        CONC.GetComponent<charflood>().Enemypopulation--;
                        switch (UnityEngine.Random.Range(1,4))
                        {
                            case 1:
                                resources.gold = resources.gold + 10;
                                break;
                            case 2:
                                resources.wood = resources.wood + 5;
                                break;
                            case 3:
                                resources.stone = resources.stone + 5;
                                break;
                        }
                        // Removing EnemyAI and disabling this component stop both from updating,
                        // so the death state is final for this object.
                        Destroy(gameObject.GetComponent<EnemyAI>());
                        Destroy(myvolume_pack);
                        
                        GetComponent<AIgoblinSW1>().enabled = false;
                    }
                }

            }
            else
            {
                // A dead goblin that is not yet fallen and not under keepdown shows the f flag for
                // napr. Re-arming the one-shot flag makes the next frame clear all groups again
                // before the flag is set anew.
                if (pc.keepdown == false)
                {
                    if (pc.dead == true)
                    {
                        switch (pc.napr)
                        {
                            case 1:
                                anim.SetBool("fUp", true);
                                SUPER_FPS_SAVER = true;
                                break;
                            case 2:
                                anim.SetBool("fRight", true);
                                SUPER_FPS_SAVER = true;
                                break;
                            case 3:
                                anim.SetBool("fDown", true);
                                SUPER_FPS_SAVER = true;
                                break;
                            case 4:
                                anim.SetBool("fLeft", true);
                                SUPER_FPS_SAVER = true;
                                break;
                        }
                    }
                }
            }
            break;
            // State 7 is entered from state 0 when pc.staystop is set, and damage and keepdown act
            // on it as they do in state 1.
            case 7:
            if(pc.haveadamage == true)
            {
                EventID = 5;
            }
            if(pc.keepdown == true)
            {
                EventID = 6;
            }
            pc.SKAZHI_SPIDU_STOP = 1;
            pc.STOP = 1;
            // raaar follows pc.USHDIE, turned off while it is true and on otherwise, and the four
            // walk flags are cleared every frame.
            if (pc.USHDIE == true)
            {
                anim.SetBool("raaar", false);
            }else
            {
                anim.SetBool("raaar", true);
            }
            anim.SetBool("Down",false);
            anim.SetBool("Up",false);
            anim.SetBool("Left",false);
            anim.SetBool("Right",false);
            anim.speed = 1;
            // Ends on pc.STAP_ME always facing up: napr is forced to 1 and 1Up is set, whichever
            // way the goblin faced before.
            if(pc.STAP_ME == true)
            {
                pc.SKAZHI_SPIDU_STOP = 0;
                transform.Translate(new Vector3(0,0,0));
                pc.napr = 1;
                anim.SetBool("1Up", true);
                EventID = 0;
                pc.STOP = 0;
            }
            break;
            
            default:
            break;
        }
	}
}
