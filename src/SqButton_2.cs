/*
 * Runs the squaier's second skill, which slides the character object while it plays. When skillB
 * is active and enabled, skill() sets SKAZHI_SPIDU_STOP and the "d" bool for pc.napr, takes 15 mp
 * and sets animstarted to 1. Each Update clears the "d" bools while USEsk2 is on. While
 * animstarted is 1, it also moves chr every frame by pc.napr. pc.STAP_ME ends the skill: the stop
 * flag is released, the animator is frozen at speed 0, animstarted returns to 0 and the "1" bool
 * is set. Update does all of this for any class, since the "squaier" branch is empty.
 */
using UnityEngine;
using System.Xml.Serialization;

using Pathfinding;
using Pathfinding.Serialization.JsonFx;

using UnityEngine.UI;

public class SqButton_2 : MonoBehaviour {
    public Transform target;
    public Transform netarget; 
    public string gg;

    public Sprite rend;

    public int animstarted;

    public Button skillB;

    public GameObject chr;

    public Button s1;
    public Button s2;
    public Button s3;

    private PlayerControl pc;

    // Use this for initialization
    void Start () {

     


	}
	
	// Update is called once per frame
	void Update () {

        // chr is read before it is refreshed below, so it must already be set on the first frame.
        Vector3 pos = chr.transform.position;

        Joy my = target.GetComponent<Joy>();
        netarget = my.target;

        PlayerControl pc = netarget.GetComponent<PlayerControl>();
        gg = pc.class_name;


        gameobjscript gs = netarget.GetComponent<gameobjscript>();
        chr = gs.target;
        Animator anim = chr.GetComponent<Animator>();

        if (pc.USEsk2 == true)
        {
            anim.SetBool("dDown", false);
            anim.SetBool("dUp", false);
            anim.SetBool("dLeft", false);
            anim.SetBool("dRight", false);
        }

        // napr 3 moves chr along Vector3.up, 1 along down, 4 along right and 2 along left, in
        // chr's own space. The step is 0.05 + sk2up * 0.02 per frame; for example, sk2up 2 gives
        // 0.09. The total distance therefore depends on how many frames the skill lasts.
        if (animstarted == 1 && pc.napr == 3)
        {
            if (pc.USEsk2)
            {
                chr.transform.Translate(Vector3.up * (0.05f + pc.sk2up * 0.02f));
            }
            if(pc.STAP_ME)
            {
                anim.SetBool("dDown", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dRight", false);
                pc.SKAZHI_SPIDU_STOP = 0;
                // Speed 0 freezes the animator until skill() sets it back to 1.
                anim.speed = 0;
                animstarted = 0;
                anim.SetBool("1Down", true);
            }


        }
        if (animstarted == 1 && pc.napr == 1)
        {
            if(pc.USEsk2)
            {
                chr.transform.Translate(Vector3.down * (0.05f + pc.sk2up * 0.02f));
            }
            
            if (pc.STAP_ME)
            {
                anim.SetBool("dDown", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dRight", false);
                pc.SKAZHI_SPIDU_STOP = 0;
                anim.speed = 0;
                animstarted = 0;
                anim.SetBool("1Up", true);
            }
          

        }
        if (animstarted == 1 && pc.napr == 4)
        {
            if(pc.USEsk2)
            {
                chr.transform.Translate(Vector3.right * (0.05f + pc.sk2up * 0.02f));
            }
            
            if (pc.STAP_ME)
            {
                anim.SetBool("dDown", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dRight", false);
                pc.SKAZHI_SPIDU_STOP = 0;
                anim.speed = 0;
                animstarted = 0;
                anim.SetBool("1Left", true);
            }


        }
        if (animstarted == 1 && pc.napr == 2)
        {
            if(pc.USEsk2)
            {
                chr.transform.Translate(Vector3.left * (0.05f + pc.sk2up*0.02f));
            }
            
            if (pc.STAP_ME)
            {
                anim.SetBool("dDown", false);
                anim.SetBool("dUp", false);
                anim.SetBool("dLeft", false);
                anim.SetBool("dRight", false);
                pc.SKAZHI_SPIDU_STOP = 0;
                anim.speed = 0;
                animstarted = 0;
                anim.SetBool("1Right", true);
           

                // Only the napr 2 branch enables s1 and s3 again.
                s1.enabled = true;
                s3.enabled = true;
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
        if (skillB.isActiveAndEnabled)
        {
            PlayerControl pc = netarget.GetComponent<PlayerControl>();

            gameobjscript gs = netarget.GetComponent<gameobjscript>();
            chr = gs.target;
            Animator anim = chr.GetComponent<Animator>();

            pc.SKAZHI_SPIDU_STOP = 1;
            anim.speed = 1;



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
            pc.mp = pc.mp - 15f;

            // An animstarted of 1 is what lets Update move chr and watch for STAP_ME.
            animstarted = 1;
        }

        
    }


}
