/*
 * Runs a sink-and-click minigame: while the readygo_sc on redygo reports GO, this object sinks
 * faster each frame, click lifts it, and clikload falls by the same amount it sinks. When clikload
 * reaches zero the run stops, the meter animation halts and a Stone reward with a multiplier from
 * the frame count is shown. The quarryboard animator and the readygo_sc reset flag return it to
 * its start state.
 */
using UnityEngine;
using UnityEngine.UI;

public class vederko_script : MonoBehaviour {
    public bool DOIT;
    public bool END;
    public GameObject nagrade;
    public Transform Tnagrade;
    private Text nagradeT;
    public Transform redygo;
    public GameObject awsometrG;
    public GameObject gamemarkG;
    public Transform awsometr;
    public int awsomepos;
    public Transform nominant;
    public float clikload = 80f;
    public GameObject quarryboard;

	// Use this for initialization
	void Start () {
        nagradeT = nagrade.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Any true "open" bool on the quarryboard is cleared on the frame it is seen.
        Animator seet = quarryboard.GetComponent<Animator>();
        if (seet.GetBool("open") == true)
        {
            seet.SetBool("open", false);
        }
        // This script does not clear "close", so while it stays true the object rises 100 units
        // every frame.
        if (seet.GetBool("close") == true)
        {
            this.transform.Translate(new Vector3(0, 100, 0));
            awsomepos = 0;
        }
        readygo_sc readyg = redygo.GetComponent<readygo_sc>();
        // GO is checked every frame, so DOIT is set back to true on each frame that GO is still
        // on.
        if (readyg.GO == true)
        {
            DOIT = true;
            awsometrG.SetActive(true);
            AWSOMETR_SCR aws = awsometr.GetComponent<AWSOMETR_SCR>();
            aws.animspeed = 0.5f;
        }
        if (readyg.closethisbuullshit == true)
        {
            quarry_resup quarry = nominant.GetComponent<quarry_resup>();
            Scale_view work = GetComponent<Scale_view>();
            work.pastime = 3;
            awsomepos = 0;
            nagrade.SetActive(false);
            quarry.point = false;
            // The reset puts clikload at 90, while a fresh instance starts at 80.
            clikload = 90;
        }
        if (DOIT == true)
        {
            awsomepos++;
            // awsomepos counts frames of the run, so the step grows linearly: frame 100 sinks 0.2.
            // With no clicks the total drop is 0.001·n·(n+1), so from 80 the run ends at frame
            // 283. Each click adds 3 and delays the end.
            this.transform.Translate(0, (-0.2f) * (awsomepos / 100f), 0);
            clikload -= (0.2f) * (awsomepos / 100f);
            if (clikload <= 0)
            {
                DOIT = false;
                END = true;
                AWSOMETR_SCR aws = awsometr.GetComponent<AWSOMETR_SCR>();
                aws.animspeed = 0;
                nagrade.SetActive(true);
                closegamescript clo = Tnagrade.GetComponent<closegamescript>();
                clo.closed = true;
                quarry_resup quarry = nominant.GetComponent<quarry_resup>();
                // The reward animation speed grows with run length: 283 frames gives about 0.47.
                quarry.animspeed = awsomepos / 600f;
                quarry.point = false;
                // The multiplier is awsomepos/300 cut to two decimals: 283 gives 0.9433, then 94,
                // then "Stone X0.94".
                nagradeT.text = "Stone X" + (int)(awsomepos / 300f * 100f) / 100f;
            }
        }
	}

    public void click ()
    {
        if (DOIT == true)
        {
            // Clicks count only during a run and only while y is at most 400, which caps how high
            // they can lift the object.
            if (this.transform.position.y <= 400)
            {
                this.transform.Translate(new Vector3(0, 3, 0));
                clikload += 3;
            }
        }
    }
}
