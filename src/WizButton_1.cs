/*
 * Handles the wizard's first skill, a projectile, together with the three skill buttons. For class
 * "wizard", Update locks or unlocks s1 to s3 by busy flags and strict mp thresholds of 15, 20 and
 * 100. It then runs the shot cycle. pc.special arms loaded, and pc.special2 spawns one clone of
 * Attakuyashaya_zona rotated to pc.napr and sets up its arrowFLY. pc.STAP_ME clears the "s" bools,
 * releases pc.STOP and SKAZHI_SPIDU_STOP, and sets the "1" bool. skill() starts the cast by
 * setting both stop flags and the "s" bool for the direction and taking 15 mp.
 */
using UnityEngine;
using System.Xml.Serialization;

using Pathfinding;
using Pathfinding.Serialization.JsonFx;

using UnityEngine.UI;

public class WizButton_1 : MonoBehaviour {
    public Transform target;
    public Transform netarget;
    public Transform CONC;

    public GameObject Attakuyashaya_zona;
    public GameObject EBANY_UNTY;

    public string gg;

    public Sprite rend;

    public int animstarted;

    public Button skillB;

    public GameObject chr;

    public Button s1;
    public Button s2;
    public Button s3;

    public int debcadr;

    public bool loaded;

    public int fly;

    public float angle;

    /// <summary>
    /// Starts at 50 but is recomputed from the unit's stats before every shot.
    /// </summary>
    public float dalnostpolyota = 50;
    public float speed_fly = .06f;

    // Use this for initialization
    void Start () {    
	}
	
	// Update is called once per frame
	void Update () {
        Joy my = target.GetComponent<Joy>();
        netarget = my.target;

        PlayerControl pc = netarget.GetComponent<PlayerControl>();
        gg = pc.class_name;

        gameobjscript gs = netarget.GetComponent<gameobjscript>();
        chr = gs.target;
        Animator anim = chr.GetComponent<Animator>();

        if (gg == "wizard")
        {
            // When s2 alone is interactable, the whole gate is skipped and the buttons and
            // charflood.skilactive stay as they were this frame.
            if (!s1.interactable && !s3.interactable&&s2.interactable)
            {

            }
            else if (pc.USEsk1 || pc.USEsk2 || pc.USEsk3 || pc.haveadamage == true || pc.STAP_ME)
            {
                s1.interactable = false;
                s2.interactable = false;
                s3.interactable = false;
                charflood cs = CONC.GetComponent<charflood>();
                cs.skilactive = true;
            }
            else
            {
                
                    if (pc.mp > 15)
                        s1.interactable = true;
                    if (pc.mp > 20)
                        s2.interactable = true;
                    if (pc.mp > 100)
                        s3.interactable = true;
                charflood cs = CONC.GetComponent<charflood>();
                cs.skilactive = false;
            }

                // loaded is dropped whenever USEsk1 is off, but pc.special in the same frame
                // re-arms it before the special2 check.
                if (pc.USEsk1 == false)
                    loaded = false;
                else
                {
                    anim.SetBool("sDown", false);
                    anim.SetBool("sUp", false);
                    anim.SetBool("sLeft", false);
                    anim.SetBool("sRight", false);
                }

                if (pc.special == true)
                    loaded = true;

                    if (pc.special2 && loaded)
                    {
                        GameObject Clone3 = Instantiate(Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
                        // The clone starts exactly on the unit's x and y, with no forward offset
                        // applied afterwards.
                        Clone3.transform.position = new Vector3(netarget.position.x, netarget.position.y, 0);
                        EBANY_UNTY = Clone3;
                        switch (pc.napr)
                        {
                            case 1: angle = 90; break;
                            case 2: angle = 0; break;
                            case 3: angle = -90; break;
                            // -180 about z gives the same rotation as 180, so the clone faces
                            // left.
                            case 4: angle = -180; break;

                        }
                        EBANY_UNTY.transform.rotation = Quaternion.Euler(0, 0, angle);
                        loaded = false;
                    arrowFLY af = EBANY_UNTY.GetComponent<arrowFLY>();
                        // melescriptP is taken from the arrowFLY's attarr object and receives the
                        // casting unit as user.
                        melescriptP arr = af.attarr.GetComponent<melescriptP>();
                        arr.user = netarget;
                    af.speed_fly = speed_fly;

                        charflood cf = CONC.GetComponent<charflood>();

                    // Range is 20 + str/2 + agi/2 + rangper + allarcher_range. For example, str
                    // 10, agi 6, rangper 2 and allarcher_range 0 give 20 + 5 + 3 + 2 + 0 = 30.
                    dalnostpolyota = 20 + pc.str / 2f + pc.agi / 2f + pc.rangper + cf.allarcher_range;

                        af.dalnostpolyota = dalnostpolyota;
                        af.angle = angle;

                }
                if (pc.STAP_ME)
                {

                    anim.SetBool("sDown", false);
                    anim.SetBool("sUp", false);
                    anim.SetBool("sLeft", false);
                    anim.SetBool("sRight", false);
                    pc.SKAZHI_SPIDU_STOP = 0;
                    pc.STOP = 0;

                    switch (pc.napr)
                    {
                        case 1: anim.SetBool("1Up", true); break;
                        case 2: anim.SetBool("1Right", true); break;
                        case 3: anim.SetBool("1Down", true); break;
                        case 4: anim.SetBool("1Left", true); break;
                    }
                }
           

        }
        
	}

    /// <summary>
    /// Needs netarget from an earlier Update and checks neither class nor mp itself.
    /// </summary>
    public void skill()
    {
        PlayerControl pc = netarget.GetComponent<PlayerControl>();
        gameobjscript gs = netarget.GetComponent<gameobjscript>();
        chr = gs.target;
        Animator anim = chr.GetComponent<Animator>();

        pc.STOP = 1;
        pc.SKAZHI_SPIDU_STOP = 1;  
        anim.speed = 1;
        fly = 0;

        anim.SetBool("Right", false);
        anim.SetBool("Left", false);
        anim.SetBool("Up", false);
        anim.SetBool("Down", false);

        switch (pc.napr)
        {
            case 1: anim.SetBool("sUp", true); break;
            case 2: anim.SetBool("sRight", true); break;
            case 3: anim.SetBool("sDown", true); break;
            case 4: anim.SetBool("sLeft", true); break;
        }

        pc.mp = pc.mp - 15f;

    }


}
