/*
 * Runs the squaier's third skill as a repeated animation. skill() sets pc.STOP and
 * SKAZHI_SPIDU_STOP to 1, resets ultSTAGE, sets the "skill3" bool and takes 50 mp. Each frame with
 * both pc.STAP_ME and pc.USEsk3 does one of two things. If ultSTAGE differs from pc.sk3up, it
 * restarts "skill3" and raises ultSTAGE. Once they are equal, it resets ultSTAGE, releases both
 * stop flags and sets the "1" bool. From stage 1 on, every frame of USEsk3 also moves the unit by
 * ANIMOV_X.
 */
using UnityEngine;
using System.Xml.Serialization;

using Pathfinding;
using Pathfinding.Serialization.JsonFx;

using UnityEngine.UI;

public class SqButton_3 : MonoBehaviour {
    public Transform target;
    public Transform netarget;
    public Transform CONC;

    private PlayerControl pc;
    private bool circle = true;

    public string gg;

    public Sprite rend;

    public Button skillB;

    public GameObject chr;

    public Button s1;
    public Button s2;

    /// <summary>
    /// Counts restarts of the animation. With sk3up 2 it goes 0, 1, 2 and the animation plays three
    /// times before the skill ends; with sk3up 0 the skill ends after the first play.
    /// </summary>
    public int ultSTAGE;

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

        if (pc.USEsk3 == true)
        {
            anim.SetBool("skill3", false);
                if (ultSTAGE >= 1)
                {
                    switch (pc.napr)
                    {
                        // pc.transform is the unit's own transform, not chr, so the whole unit
                        // moves along its facing: 1 up, 2 right, 3 down, 4 left.
                        case 1: pc.transform.Translate(new Vector3(0, pc.ANIMOV_X, 0)); break;
                        case 2: pc.transform.Translate(new Vector3(pc.ANIMOV_X, 0, 0)); break;
                        case 3: pc.transform.Translate(new Vector3(0, -pc.ANIMOV_X, 0)); break;
                        case 4: pc.transform.Translate(new Vector3(-pc.ANIMOV_X, 0, 0)); break;
                    }
                }

        }

        if (pc.STAP_ME && pc.USEsk3)
        {
            if (ultSTAGE != pc.sk3up)
            {
                anim.SetBool("skill3", true);
                pc.SKAZHI_SPIDU_STOP = 1;
                ultSTAGE++;
            }
            else
            {
                ultSTAGE = 0;
                pc.SKAZHI_SPIDU_STOP = 0;
                switch (pc.napr)
                {
                    case 1: anim.SetBool("1Up", true); break;
                    case 2: anim.SetBool("1Right", true); break;
                    case 3: anim.SetBool("1Down", true); break;
                    case 4: anim.SetBool("1Left", true); break;
                }
                pc.STOP = 0;
            }
              


            
           
        }

        if (gg == "squaier")
        {

        }
        else
        {
            
        }
       
	}

    public void skill()
    {

        PlayerControl pc = netarget.GetComponent<PlayerControl>();

        gameobjscript gs = netarget.GetComponent<gameobjscript>();
        chr = gs.target;
        Animator anim = chr.GetComponent<Animator>();

        pc.STOP = 1;
        pc.SKAZHI_SPIDU_STOP = 1;
        anim.speed = 1;
       

        ultSTAGE = 0;

        anim.SetBool("Right", false);
        anim.SetBool("Left", false);
        anim.SetBool("Up", false);
        anim.SetBool("Down", false);
        anim.SetBool("skill3", true);

        pc.mp = pc.mp - 50f;
        

    }


}
