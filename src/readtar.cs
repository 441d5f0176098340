/*
 * Drives a pointer that hands control to whatever it touches. In command mode it instead sends a
 * chosen unit toward a flag dropped at the pointer. OnTriggerEnter2D branches on the touched
 * collider's tag and on control_mod, twop_mod, build_mod_active and baff_mode. A touch may seat a
 * character in a two-player slot, retarget the camera, joystick and character, open one building
 * menu, or arm a 25-frame countdown. Update finishes that countdown by spawning the flag, runs
 * control_pause, moves the pointer to (xor, yor) while it is shown, and snaps bulchengtar to a
 * 0.32-unit grid. Most branches park the pointer at (999, 999) and set hide.
 */
using UnityEngine;
using Pathfinding.Serialization.JsonFx;
using Pathfinding;
using Pathfinding.Ionic.Zip;

public class readtar : MonoBehaviour
{
	/// <summary>
	/// Frame counter for the Update branch that clears click_coldown_controlcross while the
	/// countdown flag is off. It runs from 50 down to 0 and is then reloaded to 50.
	/// </summary>
	public int anstareadtar = 50;

	public int nazhim = 1;

	/// <summary>
	/// Last transform the pointer acted on. Each branch of OnTriggerEnter2D overwrites it before
	/// using it.
	/// </summary>
	public Transform starget;
	/// <summary>
	/// Holds the changbutscript whose mod and remod must both be 1 for normal selection. A
	/// successful selection sets both to 0 and stores the new target's x and y in xx and xy.
	/// </summary>
	public Transform chengtar;
	/// <summary>
	/// Moved by Update to the pointer position, rounded to a 0.32-unit grid.
	/// </summary>
	public Transform bulchengtar;
	public Transform target;
	public Transform chartarget;
	public Transform camtarget;
	public Transform joytarget;
	/// <summary>
	/// Its PlayerControl transV and transH must both be 0 before any seating, selection or command
	/// touch is accepted. Its x position also gates the grid snap in Update.
	/// </summary>
	public Transform inviztarget;

	/// <summary>
	/// When true, only build_mark colliders are handled; the character, minigame, gate and fortif
	/// tags are ignored.
	/// </summary>
	public bool build_mod_active;
	/// <summary>
	/// Carries the charflood whose shopeopen blocks all normal selection while it is true.
	/// </summary>
	public Transform CONC;

	/// <summary>
	/// Switches OnTriggerEnter2D from direct control to command mode: first pick a unit, then place
	/// its flag.
	/// </summary>
	public bool control_mod;
	/// <summary>
	/// True from picking a unit in command mode until Update spawns that unit's flag.
	/// </summary>
	public bool control_mod_intar;
	/// <summary>
	/// Flag template copied from the picked unit's personalFLAG and cloned by Update, then cleared
	/// to null.
	/// </summary>
	public GameObject control_flag;
	/// <summary>
	/// Unit picked in command mode. Update reads its PlayerControl when the countdown ends, so it
	/// must still be set at that point.
	/// </summary>
	public Transform control_user;
	/// <summary>
	/// Frames left before control_XYp is shown. A pick sets it to 20, and the second touch only
	/// arms the flag countdown once it has reached 0.
	/// </summary>
	public int control_pause;
	/// <summary>
	/// Shown when control_pause runs out and hidden again when the flag is placed.
	/// </summary>
	public GameObject control_XYp;
	public GameObject control_cross;
	public GameObject bulmenu;
	/// <summary>
	/// Frames until the flag is spawned. It is set to 25 when armed and decremented once per
	/// Update, so the flag appears on the 26th Update after arming.
	/// </summary>
	public int click_coldown_controlcross;
	/// <summary>
	/// True while the flag countdown runs. It stops further touches from restarting the 25 frames.
	/// </summary>
	public bool click_coldown_controlcrossB;


	/// <summary>
	/// Build menus. After a build_mark touch, at most one of these or bulmenu is left active.
	/// </summary>
	public GameObject archmenu;
	public GameObject squarmenu;
	public GameObject wallmenu;
	public GameObject wizmenu;
	public GameObject medmenu;
	public GameObject sawmenu;
	public GameObject qarmenu;

	/// <summary>
	/// Shield bonus waiting outside command and two-player modes. The next Player-tagged collider
	/// touched receives it, and it is then reset to 0.
	/// </summary>
	public float baff_mode;

	/// <summary>
	/// Pointer target position. 999 marks it as parked, and the command branch treats an xor of 900
	/// or more as parked.
	/// </summary>
	public float xor, yor;
	/// <summary>
	/// xor and yor rounded to the nearest multiple of 0.32 but still scaled by 10; Update divides
	/// by 10 when placing bulchengtar.
	/// </summary>
	public float Rxor, Ryor;
	/// <summary>
	/// While true, Update no longer moves the pointer to (xor, yor). Every selection sets it.
	/// </summary>
	public bool hide;
	/// <summary>
	/// Two-player seating mode: touching a character puts it into the first free slot instead of
	/// giving control to it.
	/// </summary>
	public bool twop_mod;
	/// <summary>
	/// Ten slots, searched in order from 1 to 10. A character already held by any slot is not added
	/// a second time.
	/// </summary>
	public Transform twop_slot1;
	public Transform twop_slot2;
	public Transform twop_slot3;
	public Transform twop_slot4;
	public Transform twop_slot5;
	public Transform twop_slot6;
	public Transform twop_slot7;
	public Transform twop_slot8;
	public Transform twop_slot9;
	public Transform twop_slot10;
	/// <summary>
	/// Its start_twop_modgame_scr is told to recheck after every touch by a living character.
	/// </summary>
	public Transform twop_start;

	void Start ()
	{
		
	}

	void OnCollisionStay2D(Collision2D coll)
	{
	}

	/// <summary>
	/// Handles every collider the pointer enters. The four component lookups run first on each
	/// touch, so chengtar, camtarget, joytarget and inviztarget must all be assigned, even for
	/// branches that do not use them.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other)
	{
		changbutscript goscript = chengtar.GetComponent<changbutscript>();
		CameraControl cameracontrol = camtarget.GetComponent<CameraControl>();
		Joy joycontrol = joytarget.GetComponent<Joy>();
		PlayerControl invizscript = inviztarget.GetComponent<PlayerControl>();
		if (control_mod == false)
		{
            //2P 
            if (twop_mod)
            {
                // Seating needs a still inviztarget, with transV and transH both 0. Dead
                // characters are skipped just below.
                if (other.tag == "player_reader" && invizscript.transV == 0 && invizscript.transH == 0)
                {
                    char_icon_scr char_icon_d = other.transform.GetComponent<char_icon_scr>();
                    PlayerControl user_s = char_icon_d.user.GetComponent<PlayerControl>();

                    if (!user_s.dead)
                    {
                        twoplyaer_slot_scr tts1 = twop_slot1.GetComponent<twoplyaer_slot_scr>();
                        twoplyaer_slot_scr tts2 = twop_slot2.GetComponent<twoplyaer_slot_scr>();
                        twoplyaer_slot_scr tts3 = twop_slot3.GetComponent<twoplyaer_slot_scr>();
                        twoplyaer_slot_scr tts4 = twop_slot4.GetComponent<twoplyaer_slot_scr>();
                        twoplyaer_slot_scr tts5 = twop_slot5.GetComponent<twoplyaer_slot_scr>();
                        twoplyaer_slot_scr tts6 = twop_slot6.GetComponent<twoplyaer_slot_scr>();
                        twoplyaer_slot_scr tts7 = twop_slot7.GetComponent<twoplyaer_slot_scr>();
                        twoplyaer_slot_scr tts8 = twop_slot8.GetComponent<twoplyaer_slot_scr>();
                        twoplyaer_slot_scr tts9 = twop_slot9.GetComponent<twoplyaer_slot_scr>();
                        twoplyaer_slot_scr tts10 = twop_slot10.GetComponent<twoplyaer_slot_scr>();

                        // If the character is already in a slot, nothing changes. Otherwise the
                        // first empty slot takes it and gets animed set to false. If all ten slots
                        // are full, the character is not seated.
                        if (tts1.mytar == char_icon_d.user ||
                            tts2.mytar == char_icon_d.user ||
                            tts3.mytar == char_icon_d.user ||
                            tts4.mytar == char_icon_d.user ||
                            tts5.mytar == char_icon_d.user ||
                            tts6.mytar == char_icon_d.user ||
                            tts7.mytar == char_icon_d.user ||
                            tts8.mytar == char_icon_d.user ||
                            tts9.mytar == char_icon_d.user ||
                            tts10.mytar == char_icon_d.user)
                        {
                            //player пренадлежит одному из лучей  ;)
                        }
                        else if (tts1.mytar == null)
                        {
                            tts1.mytar = char_icon_d.user;
                            tts1.animed = false;
                        }
                        else if (tts2.mytar == null)
                        {
                            tts2.mytar = char_icon_d.user;
                            tts2.animed = false;
                        }
                        else if (tts3.mytar == null)
                        {
                            tts3.mytar = char_icon_d.user;
                            tts3.animed = false;
                        }
                        else if (tts4.mytar == null)
                        {
                            tts4.mytar = char_icon_d.user;
                            tts4.animed = false;
                        }
                        else if (tts5.mytar == null)
                        {
                            tts5.mytar = char_icon_d.user;
                            tts5.animed = false;
                        }
                        else if (tts6.mytar == null)
                        {
                            tts6.mytar = char_icon_d.user;
                            tts6.animed = false;
                        }
                        else if (tts7.mytar == null)
                        {
                            tts7.mytar = char_icon_d.user;
                            tts7.animed = false;
                        }
                        else if (tts8.mytar == null)
                        {
                            tts8.mytar = char_icon_d.user;
                            tts8.animed = false;
                        }
                        else if (tts9.mytar == null)
                        {
                            tts9.mytar = char_icon_d.user;
                            tts9.animed = false;
                        }
                        else if (tts10.mytar == null)
                        {
                            tts10.mytar = char_icon_d.user;
                            tts10.animed = false;
                        }





                        // Runs for every living character touched, whether or not a slot was
                        // filled.
                        start_twop_modgame_scr ststwpscr = twop_start.GetComponent<start_twop_modgame_scr>();
                        ststwpscr.recheck = true;


                        // Moving the pointer to 999 takes it away from the collider it just
                        // touched.
                        hide = true;
                        xor = 999; yor = 999;
                        transform.position = new Vector3(999, 999, 0); 
                    }
                }
            }
            else
            {
                // Example: baff_mode 3 and shield_baff 2 give shield_baff 5 and baff_mode 0, so
                // the bonus is granted only once; recolsield is raised alongside it.
                if (baff_mode > 0)
                {
                    if (other.tag == "Player")
                    {
                        starget = other.transform;
                        PlayerControl tar = starget.GetComponent<PlayerControl>();
                        tar.shield_baff += baff_mode;
                        tar.recolsield = true;
                        baff_mode = 0;
                    }
                }

                charflood chCONC = CONC.GetComponent<charflood>();
                // Normal selection needs mod and remod both at 1, a still inviztarget and a closed
                // shop. Character, minigame and build selections set mod and remod to 0, which
                // blocks further selection until they return to 1.
                if (goscript.remod == 1 && goscript.mod == 1 && invizscript.transV == 0 && invizscript.transH == 0 && chCONC.shopeopen == false)
                {
                    if (build_mod_active == false)
                    {
                        // Character icon: control passes to the icon's user. If that user is dead,
                        // starget is still overwritten but nothing else changes.
                        if (other.tag == "player_reader")
                        {
                            char_icon_scr char_icon_d = other.transform.GetComponent<char_icon_scr>();
                            starget = char_icon_d.user;

                            PlayerControl usercontrol = starget.GetComponent<PlayerControl>();
                            if (!usercontrol.dead)
                            {
                                hide = true;
                                xor = 999; yor = 999;

                                // Camera, character and joystick all point at the same transform,
                                // so view and input follow the selected character; the camera's
                                // dlanomod is reset to 0.
                                usercontrol.incontrol = true;

                                cameracontrol.target = starget;
                                cameracontrol.dlanomod = 0;

                                usercontrol.target = starget;

                                joycontrol.target = starget;

                                // Always true here, given the outer check. It locks selection and
                                // records the new target's position in xx and xy.
                                if (goscript.mod == 1 && goscript.remod == 1)
                                {
                                    goscript.mod = 0;
                                    goscript.remod = 0;
                                    goscript.xx = cameracontrol.target.position.x;
                                    goscript.xy = cameracontrol.target.position.y;
                                }
                            }
                        }

                        // Minigame button: its quaryy_minigame Onclick is raised and the camera
                        // and joystick follow the button. The pointer is hidden here but not moved
                        // to 999.
                        if (other.tag == "game_butt")
                        {
                            starget = other.transform;
                            quaryy_minigame usercontrol = starget.GetComponent<quaryy_minigame>();

                            hide = true;
                            xor = 999; yor = 999;

                            usercontrol.Onclick = true;


                            cameracontrol.target = starget;
                            cameracontrol.dlanomod = 0;

                            joycontrol.target = starget;

                            if (goscript.mod == 1 && goscript.remod == 1)
                            {
                                goscript.mod = 0;
                                goscript.remod = 0;
                                goscript.xx = cameracontrol.target.position.x;
                                goscript.xy = cameracontrol.target.position.y;
                            }
                        }
                        // Gate and fortif touches only raise their own click flag. Camera,
                        // joystick and goscript keep their state, so mod and remod stay at 1.
                        if (other.tag == "gate")
                        {
                            starget = other.transform;
                            gate_script usercontrol = starget.GetComponent<gate_script>();

                            hide = true;
                            xor = 999; yor = 999;

                            usercontrol.Onclick = true;

                            transform.position = new Vector3(999, 999, 0);
                        }
                        //fortif
                        if (other.tag == "fortif")
                        {
                            starget = other.transform;
                            kotel_s_GOVNISHEM_script inter_sc = starget.GetComponent<kotel_s_GOVNISHEM_script>();

                            hide = true;
                            xor = 999; yor = 999;

                            inter_sc.click = true;
                        }
                    } 

                    // Build mode: every menu is hidden first, so only the one matching mark_klass
                    // 1 to 8 is shown; any other value leaves all of them hidden. Like character
                    // selection, this locks goscript and moves the camera to the mark.
                    if (build_mod_active && other.tag == "build_mark")
                    {
                        starget = other.transform;

                        cameracontrol.target = starget;
                        cameracontrol.dlanomod = 0;

                        build_mark_script bms = starget.GetComponent<build_mark_script>();

                        bulmenu.SetActive(false);
                        wallmenu.SetActive(false);
                        archmenu.SetActive(false);
                        wizmenu.SetActive(false);
                        squarmenu.SetActive(false);
                        medmenu.SetActive(false);
                        sawmenu.SetActive(false);
                        qarmenu.SetActive(false);

                        switch (bms.mark_klass)
                        {
                            case 1:
                                bulmenu.SetActive(true);
                                break;
                            case 2:
                                wallmenu.SetActive(true);
                                break;
                            case 3:
                                archmenu.SetActive(true);
                                break;
                            case 4:
                                wizmenu.SetActive(true);
                                break;
                            case 5:
                                squarmenu.SetActive(true);
                                break;
                            case 6:
                                medmenu.SetActive(true);
                                break;
                            case 7:
                                sawmenu.SetActive(true);
                                break;
                            case 8:
                                qarmenu.SetActive(true);
                                break;
                        }


                        transform.position = new Vector3(999, 999, 0);
                        joycontrol.target = starget;
                        hide = true;
                        xor = 999; yor = 999;

                        if (goscript.mod == 1 && goscript.remod == 1)
                        {
                            goscript.mod = 0;
                            goscript.remod = 0;
                            goscript.xx = cameracontrol.target.position.x;
                            goscript.xy = cameracontrol.target.position.y;
                        }
                    }
                }
            }
		}
		else
		{
            //setup point
            
            if (control_mod_intar && xor < 900f && control_pause <= 0 && invizscript.transV == 0 && invizscript.transH == 0)
            {
                // Command mode, second touch. With a unit picked, the pointer not parked (xor
                // below 900) and control_pause at 0, this arms the 25-frame flag countdown. A
                // countdown that is already running is left alone.
                if (click_coldown_controlcrossB == false)
                {
                    click_coldown_controlcrossB = true;
                    click_coldown_controlcross = 25;
                }
            }

            //setup control
            if (other.tag == "player_reader" && control_mod_intar == false && invizscript.transV == 0 && invizscript.transH == 0)
            {
                // Command mode, first touch on a character icon. The cross is shown and the user
                // is remembered even if dead, but only a living user enters the picked state and
                // starts control_pause at 20.
                control_cross.SetActive(true);


                char_icon_scr char_icon_d = other.transform.GetComponent<char_icon_scr>();
                control_user = char_icon_d.user;
                PlayerControl usercontrol = control_user.GetComponent<PlayerControl>();

                if (!usercontrol.dead)
                {
                    hide = true;
                    xor = 999; yor = 999;

                    control_mod_intar = true;

                    control_flag = usercontrol.personalFLAG;

                    transform.position = new Vector3(999, 999, 0);

                    control_pause = 20;
                }
            }
		}


	}

	/// <summary>
	/// Each frame, in order: the flag countdown, the parked-pointer timer, control_pause, pointer
	/// positioning and the grid snap.
	/// </summary>
	void Update ()
	{
        if (click_coldown_controlcrossB)
        {
            // At 0, the picked unit gets GOtoTAR, and a clone of its flag becomes its personalTAR.
            // The clone is placed at the pointer's position as read before this frame's
            // repositioning below; its (-100, -100) spawn point is overwritten at once. Command
            // state is then reset, so the next icon touch picks a new unit.
            if (click_coldown_controlcross == 0)
            {
                PlayerControl contrusep = control_user.GetComponent<PlayerControl>();
                contrusep.GOtoTAR = true;
                //flag

                GameObject newtar = Instantiate(control_flag, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
                newtar.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
                newtar.SetActive(true);

                control_user = null;
                control_mod_intar = false;
                contrusep.personalTAR = newtar.transform;

                control_cross.SetActive(false);
                xor = 999; yor = 999;

                transform.position = new Vector3(999, 999, 0);

                control_XYp.SetActive(false);
                control_flag = null;
                click_coldown_controlcrossB = false;
            }
            else
            {
                click_coldown_controlcross--;
            }
        }
        
        // While the counter is nonzero and no countdown is running, the pointer stays hidden and
        // parked. anstareadtar takes 50 frames to reach 0, and on the 51st frame the counter is
        // cleared and anstareadtar is reloaded to 50.
        if (click_coldown_controlcross != 0 && click_coldown_controlcrossB == false)
        {
            hide = true;
            xor = 999; yor = 999;

            transform.position = new Vector3(999, 999, 0);

            if (anstareadtar <= 0)
            {
                click_coldown_controlcross = 0;
                anstareadtar = 50;
            }
            else
            {
                anstareadtar--;
            }
        }

        // control_pause counts down to 1. On that frame the pointer is parked, control_pause
        // becomes 0 and control_XYp is shown; starting from 20, this happens on the 20th Update.
        if (control_pause > 1)
        {
            control_pause--;
        }
        else if (control_pause == 1)
        {
            xor = 999; yor = 999;
            control_pause--;
            transform.position = new Vector3(999, 999, 0);
            control_XYp.SetActive(true);
        }
        

        // Only a shown pointer follows (xor, yor). While hidden, it stays wherever it was last
        // put, usually (999, 999).
        if (hide == false)
        {
            transform.position = new Vector3(xor, yor, 0);
        }

        // Snaps only while xor is less than inviztarget's x plus 4.9, so a parked xor of 999 fails
        // unless inviztarget is beyond x 994.1. Rxor = round(xor * 100 / 32) / 10 * 32, and the
        // final division by 10 gives the nearest multiple of 0.32. Example: xor 1.0 gives 3.125,
        // rounds to 3, becomes 9.6, then 0.96.
        if (inviztarget.position.x - xor > -4.9f)
        {
            Rxor = xor * 100 / 32f;
            Rxor = Mathf.Round(Rxor);
            Rxor = Rxor / 10 * 32f;

            Ryor = yor * 100 / 32f;
            Ryor = Mathf.Round(Ryor);
            Ryor = Ryor / 10 * 32f;

            bulchengtar.transform.position = new Vector3(Rxor / 10, Ryor / 10, 0);
        }
        
	}
    
    
    
}
