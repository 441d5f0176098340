/*
 * Drives a medic projectile skill for the unit that the Joy component on target points at, which
 * is re-read every frame. skill() starts the cast: it sets pc.STOP and pc.SKAZHI_SPIDU_STOP to 1,
 * takes 25 mp and turns on the "d" animation bool for pc.napr. Update acts only on a unit tagged
 * "Player" whose class_name is "medic". For such a unit it clears the "d" bools while pc.USEsk2 is
 * set, arms loaded on pc.special, and on pc.special2 spawns one aimed clone of Attakuyashaya_zona.
 * pc.STAP_ME ends the cast by releasing both stop flags and setting the "1" bool for the current
 * direction.
 */
using UnityEngine;
using System.Xml.Serialization;

using Pathfinding;
using Pathfinding.Serialization.JsonFx;

using UnityEngine.UI;

public class MedButton_2 : MonoBehaviour {
    public Transform target;
    public Transform netarget;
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

    public int dalnostpolyota = 10;
    public float speed_fly = 0.001f;

    // Use this for initialization
    void Start () {    
	}
	
	// Update is called once per frame
	void Update () {
        Joy my = target.GetComponent<Joy>();
        // skill() uses netarget as it is left here, so it acts on the unit from the last Update,
        // and at least one Update must have run first.
        netarget = my.target;

        PlayerControl pc = netarget.GetComponent<PlayerControl>();
        if (netarget.tag == "Player")
        {
            gg = pc.class_name;

            gameobjscript gs = netarget.GetComponent<gameobjscript>();
            chr = gs.target;
            Animator anim = chr.GetComponent<Animator>();

            if (gg == "medic")
            {
                // An arming left from an earlier frame is dropped when USEsk2 is off. pc.special
                // in this same frame re-arms it before the special2 check, so a spawn then needs
                // special and special2 together.
                if (!pc.USEsk2) loaded = false;
                else {
                    anim.SetBool("dDown", false);
                    anim.SetBool("dUp", false);
                    anim.SetBool("dLeft", false);
                    anim.SetBool("dRight", false);
                }

                if (pc.special) loaded = true;

                if (pc.special2 && loaded)
                {
                    // The clone is created at (-100, -100) and then placed on the unit's x and y,
                    // with z forced to 0.
                    GameObject Clone3 = Instantiate(Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
                    Clone3.transform.position = new Vector3(netarget.position.x, netarget.position.y, 0);
                    EBANY_UNTY = Clone3;
                    // Directions map as 1 up 90, 2 right 0, 3 down -90 and 4 left 180 degrees
                    // about z. Any other napr keeps the angle of the previous shot.
                    switch (pc.napr)
                    {
                        case 1: angle = 90; break;
                        case 2: angle = 0; break;
                        case 3: angle = -90; break;
                        case 4: angle = 180; break;

                    }
                    EBANY_UNTY.transform.rotation = Quaternion.Euler(0, 0, angle);
                    // Translate works in the clone's own space, so the 0.2 step follows the
                    // rotation: with angle 90 the shot starts 0.2 above the unit.
                    EBANY_UNTY.transform.Translate(new Vector3(0.2f, 0, 0));
                    // Clearing loaded limits each arming to one clone, even if special2 stays true
                    // on later frames.
                    loaded = false;
                    arrowFLY af = EBANY_UNTY.GetComponent<arrowFLY>();
                    // heal_scr is looked up on the arrowFLY's attarr object, not on the clone
                    // itself, and receives the casting unit as user.
                    heal_scr arr = af.attarr.GetComponent<heal_scr>();
                    arr.user = netarget;
                    af.speed_fly = speed_fly;
                    af.dalnostpolyota = dalnostpolyota;
                    af.angle = angle;
                }

                if (pc.STAP_ME)
                {

                    anim.SetBool("dDown", false);
                    anim.SetBool("dUp", false);
                    anim.SetBool("dLeft", false);
                    anim.SetBool("dRight", false);

                    pc.SKAZHI_SPIDU_STOP = 0;
                    pc.STOP = 0;

                    switch (pc.napr)
                    {
                        case 1: anim.SetBool("1Up", true); break;
                        case 2: anim.SetBool("1Right", true); break;
                        case 3: anim.SetBool("1Down", true); break;
                        case 4: 
                            anim.SetBool("1Left", true); break;
                    }
                }
            }
        }
        

        else {
            
        }

	}

    /// <summary>
    /// Performs no class or mp check of its own and needs netarget set by an earlier Update.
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
            case 1: anim.SetBool("dUp", true); break;
            case 2: anim.SetBool("dRight", true); break;
            case 3: anim.SetBool("dDown", true); break;
            case 4: anim.SetBool("dLeft", true); break;
        }

        pc.mp = pc.mp - 25;

    }


}
