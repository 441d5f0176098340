/*
 * Gate trigger for Player- or Enemy-tagged units that toggles their behaynd_wall between its two
 * values. A unit is armed (gofrow_gate) at a gate whose incastle matches its behaynd_wall. It
 * completes the crossing at a gate whose incastle differs, which flips behaynd_wall and sets
 * uncontrol_time_ban to 200.
 */
using UnityEngine;

public class regate_scr : MonoBehaviour {
    
    public Transform schtar;
    public Transform schtar2;

    public bool incastle;

    public float Xleft;
    public float Xright;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "Enemy")
        {
            schtar = other.transform;
            PlayerControl target = schtar.GetComponent<PlayerControl>();

            // Only when the unit is not already crossing and uncontrol_time_ban is 0 or less: it
            // takes this gate's Xleft and Xright as Lbl and Rbl, and is armed if behaynd_wall
            // equals incastle.
            if (target.gofrow_gate == false && target.uncontrol_time_ban <= 0)
            {
                 
                target.Rbl = Xright;
                target.Lbl = Xleft;

                if (target.behaynd_wall && incastle)
                {
                    target.gofrow_gate = true;
                }
                if (target.behaynd_wall == false && incastle == false)
                {
                    target.gofrow_gate = true;
                }

            }

            schtar2 = other.transform;
            PlayerControl target2 = schtar2.GetComponent<PlayerControl>();

            // schtar2 is the same transform as schtar. Example: a unit with behaynd_wall false is
            // armed at an incastle-false gate; a later incastle-true gate sets behaynd_wall true,
            // disarms it and sets the 200 ban. An unarmed unit at a mismatched gate just has
            // behaynd_wall flipped.
            if (target2.gofrow_gate)
            {
                if (target2.behaynd_wall == true && incastle == false)
                {
                    target2.behaynd_wall = false;
                    target2.gofrow_gate = false;
                    target2.uncontrol_time_ban = 200;
                }
                if (target2.behaynd_wall == false && incastle)
                {
                    target2.behaynd_wall = true;
                    target2.gofrow_gate = false;
                    target2.uncontrol_time_ban = 200;
                }

            }
            else
            {
                if (target2.behaynd_wall == true && incastle == false)
                {
                    target2.behaynd_wall = false;
                }
                if (target2.behaynd_wall == false && incastle)
                {
                    target2.behaynd_wall = true;
                }
            }
        }
    }

}
