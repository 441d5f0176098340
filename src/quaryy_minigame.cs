using UnityEngine;

/// <summary>
/// Opens a minigame board for a resource or class-specific action. It can open by a click flag
/// checked in Update or by a player attack collider overlapping the trigger. Both paths set the
/// target on the vederko object's script, activate quarryboard, hide the control and view canvases,
/// and clear the board animator's close flag. The trigger path works only when TWOplayers is false,
/// and it gates on the attacker's class and adishinBON.
/// </summary>
public class quaryy_minigame : MonoBehaviour {

	public bool Onclick;
    public bool openwindow;
    public Transform vederko;
    public GameObject quarryboard;
    private int pos;
    public Transform thisquarry;
    public Canvas controlUI;
    public Canvas changeViewUI;
    private bool close;
    public GameObject buildmode;
    public bool clickabel = true;
    /// <summary>
    /// Selects the minigame: in Update 1 uses vederko_script and any other value axe_minig; in the
    /// trigger 1 is squaier, 3 archer, 4 wizard, and other values do nothing.
    /// </summary>
    public int type = 1;
    public GameObject ME;
    public Transform CONC;
    public Transform refer;
    public Transform referP;
    public Transform neminant;

	void Start () {
	
	}

	void Update () 
    {
        if (clickabel == true)
        {
            // Onclick is cleared once the board opens, so each click opens it once.
            if (Onclick == true)
            {
                if (type == 1)
                {
                    vederko_script VES = vederko.GetComponent<vederko_script>();
                    VES.nominant = thisquarry;
                }
                else
                {
                    axe_minig VES = vederko.GetComponent<axe_minig>();
                    VES.nominant = thisquarry;
                }
                quarryboard.SetActive(true);
                controlUI.enabled = false;
                changeViewUI.enabled = false;
                Animator ANIM = quarryboard.GetComponent<Animator>();
                ANIM.SetBool("close", false);
                ANIM.SetBool("open", true);
                // Update also sets open true, while the trigger path only clears close.
                Onclick = false;
            }
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        charflood CF = CONC.GetComponent<charflood>();
        // In two-player mode, overlaps never open the board.
        if (CF.TWOplayers == false)
        {
            switch (type)
            {
                case 1:
                {            
                    if (other.tag == "opengameer")
                    {
                    refer = other.transform;
                    melescriptP MES = refer.GetComponent<melescriptP>();
                    german_scr VES = vederko.GetComponent<german_scr>();
                    // The board is tied to the player who owns the attack object, read through
                    // melescriptP.user.
                    referP = MES.user;
                    PlayerControl PC = referP.GetComponent<PlayerControl>();
                    // Opens only for a squire with adishinBON 0.
                    if (PC.adishinBON == 0 && PC.class_name == "squaier")
                    {
                            VES.nominant = MES.user;
                            VES.neminant = neminant;
                            quarryboard.SetActive(true);
                            controlUI.enabled = false;
                            changeViewUI.enabled = false;
                            Animator ANIM = quarryboard.GetComponent<Animator>();
                            ANIM.SetBool("close", false);
                    }
                    // Type 1 leaves the attack object alive, unlike types 3 and 4.
                    refer = null;
                    }
                    break;
                } 
                case 3:
                {            
                    if (other.tag == "opengameer")
                    {
                    refer = other.transform;
                    melescriptP MES = refer.GetComponent<melescriptP>();
                    arrower_sript VES = vederko.GetComponent<arrower_sript>();
                    referP = MES.user;
                    PlayerControl PC = referP.GetComponent<PlayerControl>();
                    if (PC.adishinBON == 0 && PC.class_name == "archer")
                    {
                            VES.nominant = MES.user;
                            VES.neminant = neminant;
                            quarryboard.SetActive(true);
                            controlUI.enabled = false;
                            changeViewUI.enabled = false;
                            Animator ANIM = quarryboard.GetComponent<Animator>();
                            ANIM.SetBool("close", false);
                    }
                    // The archer's attack object is destroyed even when the class or bonus check
                    // fails.
                    Destroy(MES.ME);
                    refer = null;
                    }
                    break;
                } 
                case 4:
                {   
                    if (other.tag == "opengameer")
                    {
                    refer = other.transform;
                    melescriptP MES = refer.GetComponent<melescriptP>();
                    ehidny_shar_scr VES = vederko.GetComponent<ehidny_shar_scr>();
                    referP = MES.user;
                    PlayerControl PC = referP.GetComponent<PlayerControl>();
                    if (PC.adishinBON == 0 && PC.class_name == "wizard")
                    {
                            // referP is the same transform as MES.user, so this matches the other
                            // cases.
                            VES.nominant = referP;
                            VES.neminant = neminant;
                            quarryboard.SetActive(true);
                            controlUI.enabled = false;
                            changeViewUI.enabled = false;
                            Animator ANIM = quarryboard.GetComponent<Animator>();
                            ANIM.SetBool("close", false);
                    }
                    // The wizard's attack object is destroyed even when the class or bonus check
                    // fails.
                    Destroy(MES.ME);
                    refer = null;
                    }
                    break;
                } 
            }
        }
    }
}
