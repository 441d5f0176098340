/*
 * Handles the medic's third skill as an on/off switch kept in AImedic1.tashim_maslynoo. When that
 * flag is set, skill() turns the effect off and sets the "1" bool for pc.napr. Otherwise it sets
 * pc.SKAZHI_SPIDU_STOP to 1 and the "r" bool for the direction. While pc.USEsk3 holds on a medic
 * Player, Update counts consecutive frames in which AImedic1.zhmur_for_trn is null. After enough
 * of them it ends the effect the same way and releases the stop flag.
 */
using UnityEngine;
using System.Xml.Serialization;

using Pathfinding;
using Pathfinding.Serialization.JsonFx;

using UnityEngine.UI;

public class MedButton_3 : MonoBehaviour {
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

    /// <summary>
    /// Counts consecutive frames without zhmur_for_trn. It is reset to 0 when zhmur_for_trn is set
    /// or when the limit is reached.
    /// </summary>
    public int findetimer;

 

    // Use this for initialization
    void Start () {    
	}
	
	// Update is called once per frame
	void Update () {
        Joy my = target.GetComponent<Joy>();
        netarget = my.target;

        PlayerControl pc = netarget.GetComponent<PlayerControl>();
        if (netarget.tag == "Player")
        {
            // gg is updated only for a Player, so for any other unit it keeps the last class seen.
            // The tag is checked again below for that reason.
            gg = pc.class_name;
            
        }

        if (netarget.tag == "Player" && gg == "medic")
        {


            if (pc.USEsk3)
            {
                AImedic1 a = netarget.GetComponent<AImedic1>();
                if (a.zhmur_for_trn == null)
                {
                    findetimer++;
                    // The count is raised before the test, so the effect ends on the 26th
                    // consecutive frame with no zhmur_for_trn.
                    if (findetimer > 25)
                    {
                        findetimer = 0;

                        // chr is the field last set by skill(). Update never refreshes it, so
                        // skill() must have run before this point.
                        Animator anim = chr.GetComponent<Animator>();

                        netarget = my.target;
                        pc.SKAZHI_SPIDU_STOP = 0;

                        anim.SetBool("rUp", false);
                        anim.SetBool("rRight", false);
                        anim.SetBool("rDown", false);
                        anim.SetBool("rLeft", false);

                        a.tashim_maslynoo = false;

                        switch (pc.napr)
                        {
                            case 1: anim.SetBool("1Up", true); break;
                            case 2: anim.SetBool("1Right", true); break;
                            case 3: anim.SetBool("1Down", true); break;
                            case 4: anim.SetBool("1Left", true); break;
                        }

                    }
                }
                else findetimer = 0;

            }
            
        }
        

        else {
            
        }

	}

    public void skill()
    {
        Joy my = target.GetComponent<Joy>();
        netarget = my.target;

        PlayerControl pc = netarget.GetComponent<PlayerControl>();
        AImedic1 a = netarget.GetComponent<AImedic1>();
        gameobjscript gs = netarget.GetComponent<gameobjscript>();
        chr = gs.target;
        Animator anim = chr.GetComponent<Animator>();
        
        // With the flag already set, a second call turns the effect off instead of starting it
        // again.
        if (a.tashim_maslynoo)
        {
            a.tashim_maslynoo = false;

            switch (pc.napr)
            {
                case 1: anim.SetBool("1Up", true); break;
                case 2: anim.SetBool("1Right", true); break;
                case 3: anim.SetBool("1Down", true); break;
                case 4: anim.SetBool("1Left", true); break;
            }
        }
        else
        {
            a.tashim_maslynoo = false;
            // Only SKAZHI_SPIDU_STOP is set; pc.STOP is left as it is.
            pc.SKAZHI_SPIDU_STOP = 1;

            anim.speed = 1;

            anim.SetBool("Right", false);
            anim.SetBool("Left", false);
            anim.SetBool("Up", false);
            anim.SetBool("Down", false);

            switch (pc.napr)
            {
                case 1: anim.SetBool("rUp", true); break;
                case 2: anim.SetBool("rRight", true); break;
                case 3: anim.SetBool("rDown", true); break;
                case 4: anim.SetBool("rLeft", true); break;
            }
        }



    }


}
