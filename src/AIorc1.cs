/*
 * Runs one enemy character per frame as a state machine keyed by EventID. It reads and writes
 * flags on the PlayerControl, EnemyAI and Animator components of the same object. Each Update
 * first picks a route slot from the charflood found on CONC, drawing a gate or stair slot at
 * random and handing it to EnemyAI as its target, then switches to laztar once that stair slot
 * reports onstair. State 0 rolls a random number and, when the character stands in a small window
 * beside its target, raises a direction flag and enters state 2 or 3; states 1, 2, 3, 5 and 6 move
 * the object and return to 0 when PlayerControl raises STAP_ME. State 4 runs on zero hp and, once
 * the body has fallen, spawns a reward object, pays resources and disables this script.
 */
using UnityEngine;

public class AIorc1 : MonoBehaviour
{
    /// <summary>
    /// Selects the branch of the switch in Update: 0 picks a move from the distance to the target,
    /// 1, 2 and 3 play the d-, s- and p-flag animations, 4 handles zero hp, 5 a hit and 6 a
    /// knock-down driven by overPOW. State 0 enters 2 and 3, the hp check enters 4, haveadamage
    /// enters 5 and keepdown enters 6; no line in this class assigns 1.
    /// </summary>
    public int EventID = 0;
    /// <summary>
    /// Read only at death, as the position where the reward object is placed.
    /// </summary>
    public Transform netarget;
    /// <summary>
    /// Copied from EnemyAI.target on each frame in state 0 and used there for the distance windows.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Redrawn on each frame in state 0 from Random.Range(-200, 12), which yields -200 to 11
    /// inclusive, 212 values in all.
    /// </summary>
    public int randomN;
    /// <summary>
    /// Set while state 1 runs. While it stays true in any other state, the four d-flags are cleared
    /// on each frame, and only the STAP_ME exit of state 1 resets it.
    /// </summary>
    bool stackdeb = false;
    public bool STAP_HIM = false;
    /// <summary>
    /// Marks that state 6 has made its first step and raised its f-flag, so later frames only add
    /// the capped extra steps.
    /// </summary>
    public bool animirooyoos = false;
    /// <summary>
    /// Knock-down step size: each step in state 6 moves the object overPOW / 100 units, so overPOW
    /// 50 gives 0.5 per step.
    /// </summary>
    public float overPOW = 0f;
    /// <summary>
    /// Counts the extra knock-down steps after the first one; it stops at 15 and is reset when
    /// state 6 ends.
    /// </summary>
    public int posT = 0;
    public bool noway = true;
    /// <summary>
    /// Must carry a charflood, which is fetched on every frame and supplies the gates, stair slots,
    /// reward prefab, population count and resource holder.
    /// </summary>
    public Transform CONC;
    /// <summary>
    /// Holds the reward object spawned at death.
    /// </summary>
    public GameObject EBANY_UNTY_N = null;
    /// <summary>
    /// True once a search has chosen a slot or EnemyAI.nothing; while it is true, no new search
    /// runs. It is cleared when EnemyAI's target turns null or nothing.
    /// </summary>
    public bool ifound = false;
    /// <summary>
    /// The slot chosen by the last search. It is also checked for a stair_slot_sc to decide the
    /// switch to laztar.
    /// </summary>
    public Transform my_way;
    /// <summary>
    /// Counts the draws of one search and is reset to 0 before each search.
    /// </summary>
    public int antistack = 0;
    /// <summary>
    /// Alternate EnemyAI target, used once the chosen stair slot reports onstair; it is ignored
    /// while null.
    /// </summary>
    public Transform laztar;
    /// <summary>
    /// Gates the bulk flag clears in states 1, 4, 5 and 6: a state that finds it true clears its
    /// animator flags and sets it false. States 1, 5 and 6 set it true again after raising a
    /// direction flag, so the clear repeats on the next frame; otherwise Update re-arms it after
    /// the countdown.
    /// </summary>
    public bool SUPER_FPS_SAVER = true;
    /// <summary>
    /// Frames left before SUPER_FPS_SAVER is re-armed. Starting at 0, the first re-arm happens on
    /// the next frame and reloads 140, so each later re-arm takes 140 decrements plus the reload
    /// frame, 141 frames in all.
    /// </summary>
    private int fps_saver_countdown = 0;
    /// <summary>
    /// Destroyed together with the EnemyAI component when the death state pays out.
    /// </summary>
    public GameObject myvolume_pack;
    // Use this for initialization
    void Start()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {
        // The re-arm runs before the state switch. When the countdown has reached 0, a flag that a
        // state cleared last frame is already true again by the time that state runs this frame.
        if (!SUPER_FPS_SAVER)
        {
            if (fps_saver_countdown > 0) fps_saver_countdown--;
            else
            {
                fps_saver_countdown = 140;
                SUPER_FPS_SAVER = true;
            }
        }
        // Any idle flag still up returns the machine to state 0 before the switch, overriding
        // states 1 to 6. The hp check below runs after it, so zero hp still ends in state 4.
        Animator myAnimator = GetComponent<Animator>();
        if (myAnimator.GetBool("1Up")|| myAnimator.GetBool("1Down") || myAnimator.GetBool("1Left") || myAnimator.GetBool("1Right"))
        {
            EventID = 0;
        }
        PlayerControl myPCscript = GetComponent<PlayerControl>();
        // Restores animator speed 1 when animspeed is 0 and jastwalk is false. States 0 and 4 also
        // set speed 1 on some paths, and state 4 is the only place that sets it to 0.
        if (myPCscript.animspeed == 0 && !myPCscript.jastwalk) myAnimator.speed = 1f;
        // An hp of 0 or below forces state 4 on every frame and marks PlayerControl dead, which
        // state 4 needs before it pays out.
        if (myPCscript.hp <= 0)
        {
            EventID = 4;
            myPCscript.dead = true;
        }
        // EnemyAI holds the target that the slot search writes and the nothing marker used when a
        // search finds no slot.
        EnemyAI myNaib = GetComponent<EnemyAI>();
        charflood myCF = CONC.GetComponent<charflood>();
        // When the charflood reports no gate, no slot search runs and behaynd_wall is set true in
        // the else below, which keeps the search blocked while it stays true.
        if (myCF.havagate)
        {
            // A new search starts only when none is held and the character is not behind a wall;
            // ifound keeps the chosen slot across frames.
            if(!ifound&&!myPCscript.behaynd_wall)
            {
                myCF.chekslot_pleace = true;
                int slotNumber = 0;
                // The loop keeps drawing random slots until a free one is found. antistack caps it
                // at about 100 draws per search.
                antistack = 0;
                while(ifound==false)
                {
                    // When the cap is hit, ifound is set and my_way is nothing unless this last
                    // draw chooses a slot.
                    if (antistack > 100) { ifound = true; my_way = myNaib.nothing; }
                    else antistack++;
                    // Logs so_close once per draw, so a long search writes up to about a hundred
                    // lines.
                    print(myCF.so_close);
                    // With so_close set, a gate is taken on the first draw without checking its
                    // zanyato flag. Random.Range(1, 4) returns 1 to 3, one value per gate, so the
                    // loop ends after one pass.
                    if(myCF.so_close==true)
                    {
                        slotNumber = Random.Range(1, 4);
                        switch (slotNumber)
                        {
                            case 1:
                                my_way = myCF.gate1;
                                ifound = true;
                                break;
                            case 2:
                                my_way = myCF.gate2;
                                ifound = true;
                                break;
                            case 3:
                                my_way = myCF.gate3;
                                ifound = true;
                                break;
                        }
                    }
                    else
                    {
                        // Random.Range(1, 17) returns 1 to 16, and 14, 15 and 16 are folded onto
                        // 1, 2 and 3. That gives each gate a chance of 2/16 per draw and each of
                        // the ten stair slots 1/16. A slot is taken only when its zanyato flag is
                        // true; otherwise the loop draws again.
                        slotNumber = Random.Range(1, 17);
                        if (slotNumber == 14) slotNumber = 1;
                        if (slotNumber == 15) slotNumber = 2;
                        if (slotNumber == 16) slotNumber = 3;
                        switch (slotNumber)
                        {
                            case 1:
                                gate_script thyG1 = myCF.gate1.GetComponent<gate_script>();
                                if (thyG1.zanyato)
                                {
                                    my_way = myCF.gate1;
                                    ifound = true;
                                }
                                break;
                            case 2:
                                gate_script thyG2 = myCF.gate2.GetComponent<gate_script>();
                                if (thyG2.zanyato)
                                {
                                    my_way = myCF.gate2;
                                    ifound = true;
                                }
                                break;
                            case 3:
                                gate_script thyG3 = myCF.gate3.GetComponent<gate_script>();
                                if (thyG3.zanyato)
                                {
                                    my_way = myCF.gate3;
                                    ifound = true;
                                }
                                break;
                            // Cases 4 to 13 map to stairslot1 to stairslot10 and read zanyato from
                            // stair_slot_sc instead of gate_script.
                            case 4:
                                stair_slot_sc thyS1 = myCF.stairslot1.GetComponent<stair_slot_sc>();
                                if (thyS1.zanyato)
                                {
                                    my_way = myCF.stairslot1;
                                    ifound = true;
                                }
                                break;
                            case 5:
                                stair_slot_sc thyS2 = myCF.stairslot2.GetComponent<stair_slot_sc>();
                                if (thyS2.zanyato)
                                {
                                    my_way = myCF.stairslot2;
                                    ifound = true;
                                }
                                break;
                            case 6:
                                stair_slot_sc thyS3 = myCF.stairslot3.GetComponent<stair_slot_sc>();
                                if (thyS3.zanyato)
                                {
                                    my_way = myCF.stairslot3;
                                    ifound = true;
                                }
                                break;
                            case 7:
                                stair_slot_sc thyS4 = myCF.stairslot4.GetComponent<stair_slot_sc>();
                                if (thyS4.zanyato)
                                {
                                    my_way = myCF.stairslot4;
                                    ifound = true;
                                }
                                break;
                            case 8:
                                stair_slot_sc thyS5 = myCF.stairslot5.GetComponent<stair_slot_sc>();
                                if (thyS5.zanyato)
                                {
                                    my_way = myCF.stairslot5;
                                    ifound = true;
                                }
                                break;
                            case 9:
                                stair_slot_sc thyS6 = myCF.stairslot6.GetComponent<stair_slot_sc>();
                                if (thyS6.zanyato)
                                {
                                    my_way = myCF.stairslot6;
                                    ifound = true;
                                }
                                break;
                            case 10:
                                stair_slot_sc thyS7 = myCF.stairslot7.GetComponent<stair_slot_sc>();
                                if (thyS7.zanyato)
                                {
                                    my_way = myCF.stairslot7;
                                    ifound = true;
                                }
                                break;
                            case 11:
                                stair_slot_sc thyS8 = myCF.stairslot8.GetComponent<stair_slot_sc>();
                                if (thyS8.zanyato)
                                {
                                    my_way = myCF.stairslot8;
                                    ifound = true;
                                }
                                break;
                            case 12:
                                stair_slot_sc thyS9 = myCF.stairslot9.GetComponent<stair_slot_sc>();
                                if (thyS9.zanyato)
                                {
                                    my_way = myCF.stairslot9;
                                    ifound = true;
                                }
                                break;
                            case 13:
                                stair_slot_sc thyS10 = myCF.stairslot10.GetComponent<stair_slot_sc>();
                                if (thyS10.zanyato)
                                {
                                    my_way = myCF.stairslot10;
                                    ifound = true;
                                }
                                break;
                        }
                    }
                }
                // Hands the result to EnemyAI, including EnemyAI.nothing when the cap ended the
                // search without a slot.
                myNaib.target = my_way;

            }
            // If EnemyAI's target is null or nothing, the choice is dropped in the same frame, so
            // the next frame starts a new search. A capped search that found no slot is retried
            // this way.
            if (!myPCscript.behaynd_wall&& ifound)
            {
                if (myNaib.target == null || myNaib.target == myNaib.nothing)
                {
                    my_way = null;
                    ifound = false;
                }
            }
            // While the chosen stair slot reports onstair, EnemyAI is pointed at laztar and
            // staystop is cleared; this is applied again on every frame the condition holds.
            if(ifound && laztar!=null && !myPCscript.behaynd_wall)
            {
                // Only a stair slot carries a stair_slot_sc; a gate has none.
                stair_slot_sc thyS = my_way.GetComponent<stair_slot_sc>();
                if (thyS != null && thyS.onstair)
                {
                    myNaib.target = laztar;
                    myPCscript.staystop = false;
                }
                
            }
        }
        else myPCscript.behaynd_wall = true;
        // stackdeb is still true after state 1 is left through a hit, a knock-down or the
        // idle-flag reset, since only the STAP_ME exit of state 1 resets it. This keeps the
        // d-flags down in those states.
        if (EventID != 1 && stackdeb == true)
        {
            myAnimator.SetBool("dRight", false);
            myAnimator.SetBool("dLeft", false);
            myAnimator.SetBool("dUp", false);
            myAnimator.SetBool("dDown", false);
        }
        // Speed is rewritten on every frame: 1 while USEsk1 is set, 3 otherwise.
        if (myPCscript.USEsk1)
        {
            myPCscript.playerSpeed = 1f;
        }
        else myPCscript.playerSpeed = 3f;
        // Only one case runs per frame, but a case can assign EventID more than once; the last
        // assignment is the one the next frame sees.
        switch (EventID)
        {
            case 0:
                // State 0 keeps SUPER_FPS_SAVER armed, so the next state entered starts with its
                // bulk clear.
                SUPER_FPS_SAVER = true;
                // Idle flags are lowered only when jastwalk is set. While they stay up, the check
                // at the top of Update keeps forcing state 0.
                if (myPCscript.jastwalk)
                {
                    myAnimator.SetBool("1Right", false);
                    myAnimator.SetBool("1Left", false);
                    myAnimator.SetBool("1Up", false);
                    myAnimator.SetBool("1Down", false);
                }
                // 29 of the 212 values fall in -29 to -1, about 14% of frames, and try the
                // p-windows. 10 values, 2 to 11, about 5% of frames, try the s-windows. All other
                // values, including 0 and 1, do nothing this frame.
                randomN = Random.Range(-200, 12);
                if(myPCscript.jastwalk) myPCscript.STOP = 0;
                STAP_HIM = false;
                // target follows EnemyAI, whose target the slot logic above may have just changed.
                target = myNaib.target;
                // This sets state 5, but a matching window below can overwrite EventID with 2 or 3
                // in the same frame.
                if (myPCscript.haveadamage)
                {
                    EventID = 5;
                }

                // f-flags left over from a finished knock-down are cleared on every idle frame.
                myAnimator.SetBool("fDown", false);
                myAnimator.SetBool("fUp", false);
                myAnimator.SetBool("fLeft", false);
                myAnimator.SetBool("fRight", false);
                // Each p-window needs jastwalk and a position 0.5 to 1.1 units from the target
                // along one axis and within 0.1 on the other. The four windows do not overlap, so
                // at most one fires. napr records the facing that the later states read: 1 up, 2
                // right, 3 down, 4 left.
                if (randomN < 0 && randomN > -30)
                {
                    // Below the target. With the orc at (0, 0) and the target at (0, 0.8), dx is 0
                    // and y = 0 lies between 0.8 - 1.1 = -0.3 and 0.8 - 0.5 = 0.3, so pUp is
                    // raised with napr 1.
                    if (transform.position.x > target.position.x - 0.1f)
                    {
                        if (transform.position.x < target.position.x + 0.1f)
                        {
                            if (transform.position.y > target.position.y - 1.1f)
                            {
                                if (transform.position.y < target.position.y - 0.5f && myPCscript.jastwalk)
                                {
                                    myAnimator.SetBool("Right", false);
                                    myAnimator.SetBool("Left", false);
                                    myAnimator.SetBool("Up", false);
                                    myAnimator.SetBool("Down", false);
                                    myAnimator.SetBool("pUp", true);
                                    myPCscript.napr = 1;
                                    myAnimator.speed = 1f;
                                    // STOP is set to 1 before entering state 3, and only the
                                    // STAP_ME exit of that state sets it back to 0.
                                    myPCscript.STOP = 1;
                                    EventID = 3;
                                }
                                else
                                {

                                }
                            }
                        }
                    }
                    // Above the target by 0.5 to 1.1: pDown is raised with napr 3.
                    if (transform.position.x > target.position.x - 0.1f)
                    {
                        if (transform.position.x < target.position.x + 0.1f)
                        {
                            if (transform.position.y < target.position.y + 1.1f)
                            {
                                if (transform.position.y > target.position.y + 0.5f && myPCscript.jastwalk)
                                {
                                    myAnimator.SetBool("Right", false);
                                    myAnimator.SetBool("Left", false);
                                    myAnimator.SetBool("Up", false);
                                    myAnimator.SetBool("Down", false);
                                    myAnimator.SetBool("pDown", true);
                                    myPCscript.napr = 3;
                                    myAnimator.speed = 1f;
                                    myPCscript.STOP = 1;
                                    EventID = 3;
                                }
                                else
                                {

                                }
                            }
                        }
                    }
                    // Right of the target by 0.5 to 1.1: the character faces left, napr 4.
                    if (transform.position.x > target.position.x + 0.5f)
                    {
                        if (transform.position.x < target.position.x + 1.1f)
                        {
                            if (transform.position.y < target.position.y + 0.1f)
                            {
                                if (transform.position.y > target.position.y - 0.1f && myPCscript.jastwalk)
                                {
                                    myAnimator.SetBool("Right", false);
                                    myAnimator.SetBool("Left", false);
                                    myAnimator.SetBool("Up", false);
                                    myAnimator.SetBool("Down", false);
                                    myAnimator.SetBool("pLeft", true);
                                    myPCscript.napr = 4;
                                    myAnimator.speed = 1f;
                                    myPCscript.STOP = 1;
                                    EventID = 3;
                                }
                                else
                                {

                                }
                            }
                        }
                    }
                    // Left of the target by 0.5 to 1.1: the character faces right, napr 2.
                    if (transform.position.x > target.position.x - 1.1f)
                    {
                        if (transform.position.x < target.position.x - 0.5f)
                        {
                            if (transform.position.y < target.position.y + 0.1f)
                            {
                                if (transform.position.y > target.position.y - 0.1f && myPCscript.jastwalk)
                                {
                                    myAnimator.SetBool("Right", false);
                                    myAnimator.SetBool("Left", false);
                                    myAnimator.SetBool("Up", false);
                                    myAnimator.SetBool("Down", false);
                                    myAnimator.SetBool("pRight", true);
                                    myPCscript.napr = 2;
                                    myAnimator.speed = 1f;
                                    myPCscript.STOP = 1;
                                    EventID = 3;
                                }
                                else
                                {

                                }
                            }
                        }
                    }
                }
                // The s-windows work like the p-windows but closer, 0.1 to 0.46 units along one
                // axis, and they set SKAZHI_SPIDU_STOP instead of STOP before entering state 2.
                // With the target at (0, 0.3), the orc at (0, 0) has y between 0.3 - 0.46 = -0.16
                // and 0.3 - 0.1 = 0.2, so sUp fires with napr 1.
                if (randomN > 1)
                {
                    if (transform.position.x > target.position.x - 0.1f)
                    {
                        if (transform.position.x < target.position.x + 0.1f)
                        {
                            if (transform.position.y > target.position.y - 0.46f)
                            {
                                if (transform.position.y < target.position.y - 0.1f && myPCscript.jastwalk)
                                {
                                    myAnimator.SetBool("Right", false);
                                    myAnimator.SetBool("Left", false);
                                    myAnimator.SetBool("Up", false);
                                    myAnimator.SetBool("Down", false);
                                    myAnimator.SetBool("sUp", true);
                                    myAnimator.speed = 1f;
                                    myPCscript.SKAZHI_SPIDU_STOP = 1;
                                    myPCscript.napr = 1;
                                    EventID = 2;
                                }
                                else
                                {

                                }
                            }
                        }
                    }
                    if (transform.position.x > target.position.x - 0.1f)
                    {
                        if (transform.position.x < target.position.x + 0.1f)
                        {
                            if (transform.position.y < target.position.y + 0.46f)
                            {
                                if (transform.position.y > target.position.y + 0.1f && myPCscript.jastwalk)
                                {
                                    myAnimator.SetBool("Right", false);
                                    myAnimator.SetBool("Left", false);
                                    myAnimator.SetBool("Up", false);
                                    myAnimator.SetBool("Down", false);
                                    myAnimator.SetBool("sDown", true);
                                    myPCscript.napr = 3;
                                    myAnimator.speed = 1f;
                                    myPCscript.SKAZHI_SPIDU_STOP = 1;
                                    EventID = 2;
                                }
                                else
                                {

                                }
                            }
                        }
                    }
                    if (transform.position.x > target.position.x + 0.1f)
                    {
                        if (transform.position.x < target.position.x + 0.46f)
                        {
                            if (transform.position.y < target.position.y + 0.1f)
                            {
                                if (transform.position.y > target.position.y - 0.1f && myPCscript.jastwalk)
                                {
                                    myAnimator.SetBool("Right", false);
                                    myAnimator.SetBool("Left", false);
                                    myAnimator.SetBool("Up", false);
                                    myAnimator.SetBool("Down", false);
                                    myAnimator.SetBool("sLeft", true);
                                    myPCscript.napr = 4;
                                    myAnimator.speed = 1f;
                                    myPCscript.SKAZHI_SPIDU_STOP = 1;
                                    EventID = 2;
                                }
                                else
                                { }
                            }
                        }
                    }
                    if (transform.position.x > target.position.x - 0.46f)
                    {
                        if (transform.position.x < target.position.x - 0.1f)
                        {
                            if (transform.position.y < target.position.y + 0.1f)
                            {
                                if (transform.position.y > target.position.y - 0.1f && myPCscript.jastwalk)
                                {
                                    myAnimator.SetBool("Right", false);
                                    myAnimator.SetBool("Left", false);
                                    myAnimator.SetBool("Up", false);
                                    myAnimator.SetBool("Down", false);
                                    myAnimator.SetBool("sRight", true);
                                    myPCscript.napr = 2;
                                    myAnimator.speed = 1f;
                                    myPCscript.SKAZHI_SPIDU_STOP = 1;
                                    EventID = 2;
                                }
                                else
                                {

                                }
                            }
                        }
                    }
                }
                
                break;
            case 1:
                // haveadamage and keepdown are checked in that order, so keepdown wins. The rest
                // of the case still runs this frame, and its STAP_ME exit can still reset EventID
                // to 0.
                if (myPCscript.haveadamage)
                {
                    EventID = 5;
                }
                if (myPCscript.keepdown)
                {
                    EventID = 6;
                }
                myPCscript.STOP = 1;
                // Moves by the per-frame offset that PlayerControl supplies, in the object's own
                // space, which is Translate's default.
                transform.Translate(new Vector3(myPCscript.ANIMOV_X, myPCscript.ANIMOV_Y, 0));
                // The d-flags are lowered on every frame and raised again below from napr, so a
                // change of napr switches the flag within one frame.
                myAnimator.SetBool("dRight", false);
                myAnimator.SetBool("dLeft", false);
                myAnimator.SetBool("dUp", false);
                myAnimator.SetBool("dDown", false);

                if (myPCscript.jastwalk) STAP_HIM = false;
                // When armed, this also lowers the walk flags. Because the napr switch below
                // re-arms SUPER_FPS_SAVER, this clear repeats on every frame unless USEsk2 is set
                // or napr is outside 1 to 4.
                if (SUPER_FPS_SAVER)
                {

                    SUPER_FPS_SAVER = false;
                    myAnimator.SetBool("dRight", false);
                    myAnimator.SetBool("dLeft", false);
                    myAnimator.SetBool("dUp", false);
                    myAnimator.SetBool("dDown", false);
                    myAnimator.SetBool("Right", false);
                    myAnimator.SetBool("Left", false);
                    myAnimator.SetBool("Up", false);
                    myAnimator.SetBool("Down", false);
                }
                // While USEsk2 is set, no d-flag is raised, so the animator only sees the cleared
                // flags.
                if (myPCscript.USEsk2 == false)
                {
                    switch (myPCscript.napr)
                    {
                        case 1:
                            myAnimator.SetBool("dUp", true);
                            SUPER_FPS_SAVER = true;
                            STAP_HIM = true;
                            break;
                        case 2:
                            myAnimator.SetBool("dRight", true);
                            SUPER_FPS_SAVER = true;
                            STAP_HIM = true;
                            break;
                        case 3:
                            myAnimator.SetBool("dDown", true);
                            SUPER_FPS_SAVER = true;
                            STAP_HIM = true;
                            break;
                        case 4:
                            myAnimator.SetBool("dLeft", true);
                            SUPER_FPS_SAVER = true;
                            STAP_HIM = true;
                            break;
                    }
                }
                stackdeb = true;
                // STAP_ME ends the state: flags and both stop values are reset, the idle flag for
                // napr is raised and state 0 runs next frame. Translate with a zero vector leaves
                // the position unchanged.
                if (myPCscript.STAP_ME)
                {
                    STAP_HIM = false;
                    myAnimator.SetBool("dDown", false);
                    myAnimator.SetBool("dUp", false);
                    myAnimator.SetBool("dLeft", false);
                    myAnimator.SetBool("dRight", false);
                    myPCscript.SKAZHI_SPIDU_STOP = 0;
                    myPCscript.STOP = 0;
                    transform.Translate(new Vector3(0, 0, 0));
                    switch (myPCscript.napr)
                    {
                        case 1:
                            myAnimator.SetBool("1Up", true);
                            break;
                        case 2:
                            myAnimator.SetBool("1Right", true);
                            break;
                        case 3:
                            myAnimator.SetBool("1Down", true);
                            break;
                        case 4:
                            myAnimator.SetBool("1Left", true);
                            break;
                    }
                    stackdeb = false;
                    STAP_HIM = false;
                    EventID = 0;
                }
                break;
            case 2:
                if (myPCscript.haveadamage)
                {
                    EventID = 5;
                }
                if (myPCscript.keepdown)
                {
                    EventID = 6;
                }
                transform.Translate(new Vector3(myPCscript.ANIMOV_X, myPCscript.ANIMOV_Y, 0));
                // s-flags act as a one-frame request: state 0 raised one, and this state lowers it
                // on its first frame.
                myAnimator.SetBool("sDown", false);
                myAnimator.SetBool("sUp", false);
                myAnimator.SetBool("sLeft", false);
                myAnimator.SetBool("sRight", false);
                // Each napr branch makes the same exit on STAP_ME and differs only in its idle
                // flag. With napr outside 1 to 4, this state has no exit.
                switch (myPCscript.napr)
                {
                    case 1:
                        if (myPCscript.STAP_ME)
                        {
                            myAnimator.SetBool("sDown", false);
                            myAnimator.SetBool("sUp", false);
                            myAnimator.SetBool("sLeft", false);
                            myAnimator.SetBool("sRight", false);
                            myPCscript.SKAZHI_SPIDU_STOP = 0;
                            transform.Translate(new Vector3(0, 0, 0));
                            myAnimator.SetBool("1Up", true);
                            EventID = 0;
                            myPCscript.STOP = 0;
                        }
                        break;
                    case 2:
                        if (myPCscript.STAP_ME)
                        {
                            myAnimator.SetBool("sDown", false);
                            myAnimator.SetBool("sUp", false);
                            myAnimator.SetBool("sLeft", false);
                            myAnimator.SetBool("sRight", false);
                            myPCscript.SKAZHI_SPIDU_STOP = 0;
                            transform.Translate(new Vector3(0, 0, 0));
                            myAnimator.SetBool("1Right", true);
                            EventID = 0;
                            myPCscript.STOP = 0;
                        }
                        break;
                    case 3:
                        if (myPCscript.STAP_ME)
                        {
                            myAnimator.SetBool("sDown", false);
                            myAnimator.SetBool("sUp", false);
                            myAnimator.SetBool("sLeft", false);
                            myAnimator.SetBool("sRight", false);
                            myPCscript.SKAZHI_SPIDU_STOP = 0;
                            transform.Translate(new Vector3(0, 0, 0));
                            myAnimator.SetBool("1Down", true);
                            EventID = 0;
                            myPCscript.STOP = 0;
                        }
                        break;
                    case 4:
                        if (myPCscript.STAP_ME)
                        {
                            myAnimator.SetBool("sDown", false);
                            myAnimator.SetBool("sUp", false);
                            myAnimator.SetBool("sLeft", false);
                            myAnimator.SetBool("sRight", false);
                            myPCscript.SKAZHI_SPIDU_STOP = 0;
                            transform.Translate(new Vector3(0, 0, 0));
                            myAnimator.SetBool("1Left", true);
                            EventID = 0;
                            myPCscript.STOP = 0;
                        }
                        break;
                }
                break;
            case 3:
                if (myPCscript.haveadamage)
                {
                    EventID = 5;
                }
                if (myPCscript.keepdown)
                {
                    EventID = 6;
                }
                transform.Translate(new Vector3(myPCscript.ANIMOV_X, myPCscript.ANIMOV_Y, 0));
                // Same pattern as state 2 with the p-flags, but this exit resets only STOP and
                // leaves SKAZHI_SPIDU_STOP unchanged.
                myAnimator.SetBool("pDown", false);
                myAnimator.SetBool("pUp", false);
                myAnimator.SetBool("pLeft", false);
                myAnimator.SetBool("pRight", false);
                switch (myPCscript.napr)
                {
                    case 1:
                        if (myPCscript.STAP_ME)
                        {
                            myAnimator.SetBool("pDown", false);
                            myAnimator.SetBool("pUp", false);
                            myAnimator.SetBool("pLeft", false);
                            myAnimator.SetBool("pRight", false);
                            transform.Translate(new Vector3(0, 0, 0));
                            myAnimator.SetBool("1Up", true);
                            EventID = 0;
                            myPCscript.STOP = 0;
                        }
                        break;
                    case 2:
                        if (myPCscript.STAP_ME)
                        {
                            myAnimator.SetBool("pDown", false);
                            myAnimator.SetBool("pUp", false);
                            myAnimator.SetBool("pLeft", false);
                            myAnimator.SetBool("pRight", false);
                            transform.Translate(new Vector3(0, 0, 0));
                            myAnimator.SetBool("1Right", true);
                            EventID = 0;
                            myPCscript.STOP = 0;
                        }
                        break;
                    case 3:
                        if (myPCscript.STAP_ME)
                        {
                            myAnimator.SetBool("pDown", false);
                            myAnimator.SetBool("pUp", false);
                            myAnimator.SetBool("pLeft", false);
                            myAnimator.SetBool("pRight", false);
                            transform.Translate(new Vector3(0, 0, 0));
                            myAnimator.SetBool("1Down", true);
                            EventID = 0;
                            myPCscript.STOP = 0;
                        }
                        break;
                    case 4:
                        if (myPCscript.STAP_ME)
                        {
                            myAnimator.SetBool("pDown", false);
                            myAnimator.SetBool("pUp", false);
                            myAnimator.SetBool("pLeft", false);
                            myAnimator.SetBool("pRight", false);
                            transform.Translate(new Vector3(0, 0, 0));
                            myAnimator.SetBool("1Left", true);
                            EventID = 0;
                            myPCscript.STOP = 0;
                        }
                        break;
                }
                break;
            case 5:
                // Both stop values are held at 1 during the hit and released only by the STAP_ME
                // exit.
                myPCscript.SKAZHI_SPIDU_STOP = 1;
                myPCscript.STOP = 1;
                // Clears all five flag sets: h, walk, s, d and p. The clear repeats on each frame
                // where the branch below re-arms SUPER_FPS_SAVER.
                if (SUPER_FPS_SAVER)
                {
                    SUPER_FPS_SAVER = false;
                    myAnimator.SetBool("hRight", false);
                    myAnimator.SetBool("hLeft", false);
                    myAnimator.SetBool("hUp", false);
                    myAnimator.SetBool("hDown", false);
                    myAnimator.SetBool("Right", false);
                    myAnimator.SetBool("Left", false);
                    myAnimator.SetBool("Up", false);
                    myAnimator.SetBool("Down", false);
                    myAnimator.SetBool("sRight", false);
                    myAnimator.SetBool("sLeft", false);
                    myAnimator.SetBool("sUp", false);
                    myAnimator.SetBool("sDown", false);
                    myAnimator.SetBool("dRight", false);
                    myAnimator.SetBool("dLeft", false);
                    myAnimator.SetBool("dUp", false);
                    myAnimator.SetBool("dDown", false);
                    myAnimator.SetBool("pRight", false);
                    myAnimator.SetBool("pLeft", false);
                    myAnimator.SetBool("pUp", false);
                    myAnimator.SetBool("pDown", false);
                }

                transform.Translate(new Vector3(myPCscript.ANIMOV_X, myPCscript.ANIMOV_Y, 0));

                // The h-flag is raised only after PlayerControl drops haveadamage, and from then
                // on each frame re-arms the clear above.
                if (myPCscript.haveadamage==false)
                {
                    switch (myPCscript.napr)
                    {
                        case 1:

                            myAnimator.SetBool("hUp", true);
                            SUPER_FPS_SAVER = true;
                            break;
                        case 4:

                            myAnimator.SetBool("hLeft", true);
                            SUPER_FPS_SAVER = true;
                            break;
                        case 3:

                            myAnimator.SetBool("hDown", true);
                            SUPER_FPS_SAVER = true;
                            break;
                        case 2:

                            myAnimator.SetBool("hRight", true);
                            SUPER_FPS_SAVER = true;
                            break;
                    }
                }
                
                // The exit lowers the h-flags, releases both stop values and raises the idle flag
                // that matches napr.
                if (myPCscript.STAP_ME)
                {
                    myAnimator.SetBool("hDown", false);
                    myAnimator.SetBool("hUp", false);
                    myAnimator.SetBool("hLeft", false);
                    myAnimator.SetBool("hRight", false);
                    myPCscript.SKAZHI_SPIDU_STOP = 0;
                    myPCscript.STOP = 0;
                    switch (myPCscript.napr)
                    {
                        case 1:
                            myAnimator.SetBool("1Up", true);
                            break;
                        case 2:
                            myAnimator.SetBool("1Right", true);
                            break;
                        case 3:
                            myAnimator.SetBool("1Down", true);
                            break;
                        case 4:
                            myAnimator.SetBool("1Left", true);
                            break;
                    }
                    EventID = 0;
                }

                break;
            case 6:
                // STOP stays at 1 until the exit. The armed clear also covers the f-flags.
                STAP_HIM = false;
                myPCscript.STOP = 1;
                
                if (SUPER_FPS_SAVER)
                {
                    SUPER_FPS_SAVER = false;
                    
                    myAnimator.SetBool("fRight", false);
                    myAnimator.SetBool("fLeft", false);
                    myAnimator.SetBool("fUp", false);
                    myAnimator.SetBool("fDown", false);

                    myAnimator.SetBool("hRight", false);
                    myAnimator.SetBool("hLeft", false);
                    myAnimator.SetBool("hUp", false);
                    myAnimator.SetBool("hDown", false);
                    myAnimator.SetBool("Right", false);
                    myAnimator.SetBool("Left", false);
                    myAnimator.SetBool("Up", false);
                    myAnimator.SetBool("Down", false);
                    myAnimator.SetBool("sRight", false);
                    myAnimator.SetBool("sLeft", false);
                    myAnimator.SetBool("sUp", false);
                    myAnimator.SetBool("sDown", false);
                    myAnimator.SetBool("dRight", false);
                    myAnimator.SetBool("dLeft", false);
                    myAnimator.SetBool("dUp", false);
                    myAnimator.SetBool("dDown", false);
                    myAnimator.SetBool("pRight", false);
                    myAnimator.SetBool("pLeft", false);
                    myAnimator.SetBool("pUp", false);
                    myAnimator.SetBool("pDown", false);
                }
                // napr 1 pushes the object toward negative y, opposite its facing. The first frame
                // moves once and raises fUp, and the next 15 frames each add one step, 16 steps in
                // all; with overPOW 50 that is 16 × 0.5 = 8 units. fUp stays up only until the
                // next frame, whose bulk clear lowers it because SUPER_FPS_SAVER was re-armed
                // here.
                if (myPCscript.napr == 1)
                {
                        if (animirooyoos == false)
                        {
                            transform.Translate(new Vector3(0, -overPOW / 100, 0));
                            myAnimator.SetBool("fUp", true);
                            SUPER_FPS_SAVER = true;
                            animirooyoos = true;
                        }
                        else if (posT < 15)
                        {
                            posT++;
                            transform.Translate(new Vector3(0, -overPOW / 100, 0));
                        }
                }
                // Each of these STAP_ME blocks ends the knock-down for its own napr and sets that
                // facing's idle flag. posT and animirooyoos are reset so that the next fall starts fresh.
                if (myPCscript.STAP_ME && myPCscript.napr == 1)
                {
                    myAnimator.SetBool("1Up", true);
                    myAnimator.SetBool("fDown", false);
                    myAnimator.SetBool("fUp", false);
                    myAnimator.SetBool("fLeft", false);
                    myAnimator.SetBool("fRight", false);
                    myPCscript.SKAZHI_SPIDU_STOP = 0;
                    myPCscript.STOP = 0;
                    transform.Translate(new Vector3(0, 0, 0));
                    posT = 0;
                    print("vverh");
                    animirooyoos = false;
                    EventID = 0;
                }
                // napr 3 pushes toward positive y, with the same first step, 15 extra steps and
                // one-frame fDown.
                if (myPCscript.napr == 3)
                {
                        if (animirooyoos == false)
                        {
                            transform.Translate(new Vector3(0, overPOW / 100, 0));
                            myAnimator.SetBool("fDown", true);
                            SUPER_FPS_SAVER = true;
                            animirooyoos = true;
                        }
                        else if (posT < 15)
                        {
                            posT++;
                            transform.Translate(new Vector3(0, overPOW / 100, 0));
                        }
                }
                if (myPCscript.STAP_ME && myPCscript.napr == 3)
                {
                    myAnimator.SetBool("1Down", true);
                    myAnimator.SetBool("fDown", false);
                    myAnimator.SetBool("fUp", false);
                    myAnimator.SetBool("fLeft", false);
                    myAnimator.SetBool("fRight", false);
                    myPCscript.SKAZHI_SPIDU_STOP = 0;
                    myPCscript.STOP = 0;
                    transform.Translate(new Vector3(0, 0, 0));
                    posT = 0;
                    animirooyoos = false;
                    EventID = 0;
                }
                // napr 2 pushes toward negative x and raises fLeft on the first step.
                if (myPCscript.napr == 2)
                {
                        if (animirooyoos == false)
                        {
                            transform.Translate(new Vector3(-overPOW / 100, 0, 0));
                            myAnimator.SetBool("fLeft", true);
                            SUPER_FPS_SAVER = true;
                            animirooyoos = true;
                        }
                        else if (posT < 15)
                        {
                            posT++;
                            transform.Translate(new Vector3(-overPOW / 100, 0, 0));
                        }
                }
                if (myPCscript.STAP_ME && myPCscript.napr == 2)
                {
                    myAnimator.SetBool("fDown", false);
                    myAnimator.SetBool("fUp", false);
                    myAnimator.SetBool("fLeft", false);
                    myAnimator.SetBool("fRight", false);
                    myPCscript.SKAZHI_SPIDU_STOP = 0;
                    myPCscript.STOP = 0;
                    transform.Translate(new Vector3(0, 0, 0));
                    posT = 0;
                    animirooyoos = false;
                    myAnimator.SetBool("1Right", true);
                    EventID = 0;
                }
                // napr 4 pushes toward positive x and raises fRight on the first step.
                if (myPCscript.napr == 4)
                {
                        if (animirooyoos == false)
                        {
                            transform.Translate(new Vector3(overPOW / 100, 0, 0));
                            myAnimator.SetBool("fRight", true);
                            SUPER_FPS_SAVER = true;
                            animirooyoos = true;
                        }
                        else if (posT < 15)
                        {
                            posT++;
                            transform.Translate(new Vector3(overPOW / 100, 0, 0));
                        }
                    
                    
                }
                if (myPCscript.STAP_ME && myPCscript.napr == 4)
                {
                    myAnimator.SetBool("fDown", false);
                    myAnimator.SetBool("fUp", false);
                    myAnimator.SetBool("fLeft", false);
                    myAnimator.SetBool("fRight", false);
                    myPCscript.SKAZHI_SPIDU_STOP = 0;
                    myPCscript.STOP = 0;
                    posT = 0;
                    animirooyoos = false;
                    transform.Translate(new Vector3(0, 0, 0));
                    myAnimator.SetBool("1Left", true);
                    EventID = 0;
                }
                break;
            case 4:
                // Both stop values stay at 1. The armed clear here also lowers the idle flags, so
                // the check at the top of Update no longer sends the machine back to state 0.
                myPCscript.STOP = 1;
                myPCscript.SKAZHI_SPIDU_STOP = 1;
                if (SUPER_FPS_SAVER)
                {
                    SUPER_FPS_SAVER = false;
                    myAnimator.SetBool("fRight", false);
                    myAnimator.SetBool("fLeft", false);
                    myAnimator.SetBool("fUp", false);
                    myAnimator.SetBool("fDown", false);

                    myAnimator.SetBool("hRight", false);
                    myAnimator.SetBool("hLeft", false);
                    myAnimator.SetBool("hUp", false);
                    myAnimator.SetBool("hDown", false);
                    myAnimator.SetBool("Right", false);
                    myAnimator.SetBool("Left", false);
                    myAnimator.SetBool("Up", false);
                    myAnimator.SetBool("Down", false);
                    myAnimator.SetBool("sRight", false);
                    myAnimator.SetBool("sLeft", false);
                    myAnimator.SetBool("sUp", false);
                    myAnimator.SetBool("sDown", false);
                    myAnimator.SetBool("dRight", false);
                    myAnimator.SetBool("dLeft", false);
                    myAnimator.SetBool("dUp", false);
                    myAnimator.SetBool("dDown", false);
                    myAnimator.SetBool("1Right", false);
                    myAnimator.SetBool("1Left", false);
                    myAnimator.SetBool("1Up", false);
                    myAnimator.SetBool("1Down", false);
                }
              
                
                // The payout needs PlayerControl to report both fallen and dead. The animator
                // speed check and the disable at the end limit it to a single run.
                if (myPCscript.fallen)
                {
                    if (myPCscript.dead)
                    {
                        if (myAnimator.speed != 0)
                        {
                            myAnimator.speed = 0;
                            myAnimator.enabled = false;
                            
                            // The reward object is created at (-100, -100) and then moved to
                            // netarget's x and y with z 0.
                            GameObject newNagrEMPTY = Instantiate(myCF.nagrG, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
                            STAP_HIM = true;
                            newNagrEMPTY.transform.position = new Vector3(netarget.position.x, netarget.position.y, 0);
                            EBANY_UNTY_N = newNagrEMPTY;
                            EBANY_UNTY_N.SetActive(true);
                            nagrade_zone thyN = EBANY_UNTY_N.GetComponent<nagrade_zone>();
                            thyN.expP = 80f;
                            // Each death lowers Enemypopulation by one and adds 240 gold.
                            // Random.Range(1, 4) then picks one bonus, each with chance 1/3: 50
                            // more gold, 15 wood or 15 stone. Starting from 100 gold, the gold
                            // ends at 340 or 390.
                            myCF.Enemypopulation--;
                            resurs thyRSRC = myCF.resurse.GetComponent<resurs>();
                            thyRSRC.gold = thyRSRC.gold + 240;
                            switch(Random.Range(1, 4))
                            {
                                case 1:
                                    thyRSRC.gold = thyRSRC.gold + 50;
                                    break;
                                case 2:
                                    thyRSRC.wood = thyRSRC.wood + 15;
                                    break;
                                case 3:
                                    thyRSRC.stone = thyRSRC.stone + 15;
                                    break;
                            }
                            // Destroy removes only the EnemyAI component, not the GameObject, and
                            // takes effect at the end of the frame. Disabling this script stops
                            // further Update calls.
                            Destroy(myNaib);
                            Destroy(myvolume_pack);
                            this.enabled = false;
                        }
                    }
                }
                else
                {
                    // Until the body has fallen, die follows keepdown: it is raised when dead and
                    // not kept down and lowered while keepdown is set, with the animator at normal
                    // speed.
                    if(myPCscript.keepdown == false && myPCscript.dead == true) myAnimator.SetBool("die", true);
                    if (myPCscript.keepdown == true) myAnimator.SetBool("die", false);
                    myAnimator.speed = 1f;
                }
                break;
        }
	}
}
