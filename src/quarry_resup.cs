using UnityEngine;

/// <summary>
/// Runs a resource node's animation and pays out stone or wood once per cycle. Pauses when
/// charflood reports vsempoint and resumes on ATTACK. Shows mygame only while paused.
/// </summary>
public class quarry_resup : MonoBehaviour {

    public float animspeed = 1;
    public Transform resur;
    public bool gimires;
    public bool reload;
    public int type = 1;
    public Transform CONC;
    public bool igivd;
    public bool point;
    public GameObject mygame;

    void Start () {
	
	}

	void Update () 
    {
        Animator ANIM = GetComponent<Animator>();
        // Speed is applied before this frame changes animspeed, so a pause or resume takes effect
        // on the next frame.
        ANIM.speed = animspeed;
        charflood CF = CONC.GetComponent<charflood>();
        if (CF.vsempoint == true)
        {
            point = true;
            animspeed = 0;
        }
        if (CF.ATTACK == true && point == true)
        {
            point = false;
            // Resume speed scales with type: type 1 plays at 0.5 and type 2 at 1.
            animspeed = 0.5f * type;
        }
        // igivd blocks further payouts until reload clears it, even when Nakapl is false and
        // nothing is paid.
        if (gimires == true && igivd == false)
        {
            igivd = true;
            if (CF.Nakapl == true)
            {
                resurs RESi = resur.GetComponent<resurs>();
                switch (type)
                {
                    case 1:
                    {
                        // Type 1 nodes add 5 stone; type 2 adds 1 wood, and other types add
                        // nothing.
                        RESi.stone = RESi.stone + 5;
                        break;
                    }
                    case 2:
                    {
                        RESi.wood = RESi.wood + 1;
                        break;
                    }
                }
            }
        }
        if (reload == true)
        {
            igivd = false;
        }
        if (point == true)
        {
            mygame.SetActive(true);
        }
        else
        {
            mygame.SetActive(false);
        }
    }
}
