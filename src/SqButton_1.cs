/*
 * Handles the squaier's first skill and the interactable state of all three skill buttons. Each
 * frame, for class "squaier", Update locks s1 to s3 and sets charflood.skilactive while any skill,
 * damage or STAP_ME flag is on. Otherwise it unlocks each button whose mp threshold is exceeded.
 * skill() starts the attack only while s1 is active and enabled: it disables the three button
 * components, sets SKAZHI_SPIDU_STOP, sets the "s" bool for pc.napr and takes 20 mp. STAP_ME
 * clears the "s" bools, releases the stop flag, sets the "1" bool and enables the buttons again.
 */
using UnityEngine;
using System.Xml.Serialization;

using Pathfinding;
using Pathfinding.Serialization.JsonFx;

using UnityEngine.UI;

public class SqButton_1 : MonoBehaviour {
    public Transform target;
    public Transform netarget;

    public Transform CONC;

    public GameObject Attakuyashaya_zona;

    public GameObject PRE_Attakuyashaya_zona;
    public GameObject EBANY_UNTY;
    public GameObject PRE_EBANY_UNTY;

    public string gg;

    public Sprite rend;

    public int one;

    public bool animNOW;

    public Button skillB;

    public GameObject chr;

    public Button s1;
    public Button s2;
    public Button s3;

    // Use this for initialization
    void Start () {
        skillB = skillB.GetComponent<Button>();
    }
	
	// Update is called once per frame
	void Update () {
        Joy my = target.GetComponent<Joy>();
        netarget = my.target;

        PlayerControl pc = netarget.GetComponent<PlayerControl>();
        gg = pc.class_name;
        if (gg== "squaier")
        {
            gameobjscript gs = netarget.GetComponent<gameobjscript>();
            chr = gs.target;
            Animator anim = chr.GetComponent<Animator>();


          

            // interactable and enabled are separate flags. This gate changes interactable, while
            // skill() and the STAP_ME branch change the components' enabled flag.
            if (pc.USEsk1 || pc.USEsk2 || pc.USEsk3 || pc.haveadamage == true || pc.STAP_ME)
            {
                s1.interactable = false;
                s2.interactable = false;
                s3.interactable = false;
                charflood cs = CONC.GetComponent<charflood>();
                cs.skilactive = true;
            }
            else
            {
               
                    // The thresholds are strict: with mp 18 only s2 unlocks, and mp of exactly 20
                    // does not unlock s1. A button that is already unlocked is not locked again
                    // here when mp falls.
                    if (pc.mp > 20)
                        s1.interactable = true;
                    if (pc.mp > 15)
                        s2.interactable = true;
                    if (pc.mp > 50)
                        s3.interactable = true;
                charflood cs = CONC.GetComponent<charflood>();
                cs.skilactive = false;

            }

            if (pc.USEsk1)
            {
                anim.SetBool("sDown", false);
                anim.SetBool("sUp", false);
                anim.SetBool("sLeft", false);
                anim.SetBool("sRight", false);

                // This is set again on every frame of USEsk1, which keeps the unit held until
                // STAP_ME releases it.
                pc.SKAZHI_SPIDU_STOP = 1;
            }
            if (pc.STAP_ME)
            {

                anim.SetBool("sDown", false);
                anim.SetBool("sUp", false);
                anim.SetBool("sLeft", false);
                anim.SetBool("sRight", false);

                pc.SKAZHI_SPIDU_STOP = 0;

                switch (pc.napr)
                {
                    case 1: anim.SetBool("1Up", true); break;
                    case 2: anim.SetBool("1Right", true); break;
                    case 3: anim.SetBool("1Down", true); break;
                    case 4: anim.SetBool("1Left", true); break;
                }


                s1.enabled = true;
                s2.enabled = true;
                s3.enabled = true;
            }

        }
        else
        {
            
        }
       
	}

    public void skill()
    {
        // s1 is disabled by this call and stays so until STAP_ME enables it again, so calls made
        // in between do nothing.
        if (s1.isActiveAndEnabled)
        {
            PlayerControl pc = netarget.GetComponent<PlayerControl>();
            gameobjscript gs = netarget.GetComponent<gameobjscript>();
            chr = gs.target;
            Animator anim = chr.GetComponent<Animator>();

            pc.SKAZHI_SPIDU_STOP = 1;

            anim.speed = 1;

            s1.enabled = false;
            s3.enabled = false;
            s2.enabled = false;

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

            pc.mp = pc.mp - 20f;
        }
        
        
    }


}
