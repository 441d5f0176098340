/*
 * Acts as a warning zone in front of an attack, giving targets a chance to react when they enter
 * it. For enemy targets, a dodge roll against the target's dodgeCH can start a dodge event (1) on
 * the matching AI component. For a player-side squire, the same dodge event needs the squire to be
 * out of player control and costs 15 mp. Each frame, Update can counter-rotate the zone against a
 * granade_script angle and destroys ME after a frame count when Distractable is set.
 */
using UnityEngine;
using System;

public class prearsc : MonoBehaviour
{

    public Transform preOBJ;
    public float att;
    public float stun;
    public GameObject ME;
    public Transform CONC;
    public Transform atakuemiyTAR;
    public GameObject atakuemiyobj;
    public Transform target;
    public int selfDistractionIN;
    /// <summary>
    /// Lifetime counting only destroys the zone when this is true.
    /// </summary>
    public bool Distractable;
    public Transform netarget;
    public string gg;
    public Sprite rend;
    public int animstarted;
    public GameObject chr;
    public bool antirotate;
    /// <summary>
    /// Facing written into the target's napr when it dodges.
    /// </summary>
    public int anapr = 1;
    /// <summary>
    /// Picks the side the zone affects: true reacts to Enemy-tagged colliders, false to
    /// Player-tagged ones.
    /// </summary>
    public bool frendly = true;
    public int selfDistractionTIME = 1000;

        
    void Start () 
    {
        // Resets the per-frame lifetime counter.
        selfDistractionIN = 0;
    }
    
    /// <summary>
    /// Fires once per collider entering, so each target gets at most one dodge roll per entry.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (frendly == true)
        {
            if (other.tag == "Enemy")
            {
                atakuemiyTAR = other.transform;
                PlayerControl PC = atakuemiyTAR.GetComponent<PlayerControl>();
                // Targets flagged invalid get no dodge roll.
                if (PC.invalid == false)
                {
                    // Random.Range(0, 100) gives 0 to 99, so dodgeCH 30 succeeds on 30 of the 100
                    // values, a 30% chance, and 100 or more always succeeds.
                    if (PC.dodgeCH > UnityEngine.Random.Range(0, 100))
                    {
                        switch (PC.class_name)
                        {
                            case "goblinSW1":
                            {
                                AIgoblinSW1 BLOW = atakuemiyTAR.GetComponent<AIgoblinSW1>();
                                // Dodges start only from event 0, so an AI already in another
                                // event is not interrupted.
                                if (BLOW.EventID == 0)
                                {
                                    PC.napr = anapr;
                                    PC.STOP = 1;
                                    BLOW.EventID = 1;
                                }
                                break;
                            }
                            case "goblinAR1":
                            {
                                AIgoblinAR1 BLOW = atakuemiyTAR.GetComponent<AIgoblinAR1>();
                                if (BLOW.EventID == 0)
                                {
                                    PC.napr = anapr;
                                    PC.STOP = 1;
                                    BLOW.EventID = 1;
                                }
                                break;
                            }
                            case "goblinGR1":
                            {
                                AIgoblinGR1 BLOW = atakuemiyTAR.GetComponent<AIgoblinGR1>();
                                if (BLOW.EventID == 0)
                                {
                                    PC.napr = anapr;
                                    PC.STOP = 1;
                                    BLOW.EventID = 1;
                                }
                                break;
                            }
                            case "orcAX1":
                            {
                                AIorc1 BLOW = atakuemiyTAR.GetComponent<AIorc1>();
                                if (BLOW.EventID == 0)
                                {
                                    PC.napr = anapr;
                                    PC.STOP = 1;
                                    BLOW.EventID = 1;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Only the squaier class reacts on the player side; other player classes fall through
            // the switch.
            if (other.tag == "Player")
            {
                atakuemiyTAR = other.transform;
                PlayerControl PC = atakuemiyTAR.GetComponent<PlayerControl>();
                if (PC.dodgeCH > UnityEngine.Random.Range(0, 100))
                {
                    switch (PC.class_name)
                    {
                        case "squaier":
                        {
                            AIsquaier1 BLOW = atakuemiyTAR.GetComponent<AIsquaier1>();
                            // The dodge needs event 0, the squire out of direct player control,
                            // and more than 15 mp, so exactly 15 mp is not enough.
                            if (BLOW.EventID == 0 && PC.incontrol == false && PC.mp > 15)
                            {
                                PC.napr = anapr;
                                BLOW.EventID = 1;
                                PC.STOP = 1;
                                PC.mp = PC.mp - 15;
                            }
                            break;
                        }
                    }
                }
            }
        }
    }
    
    void Update ()
    {    
        if (antirotate == true)
        {
            granade_script ACC = preOBJ.GetComponent<granade_script>();
            // Counter-rotates by the negative of the projectile's angle so the zone keeps a fixed
            // world orientation while it follows a rotating object.
            transform.rotation = Quaternion.Euler(0, 0, -1 * ACC.angle);
        }
        // Counts Update calls, so lifetime depends on frame rate: with selfDistractionTIME 1000
        // the zone is destroyed on its 1001st frame.
        selfDistractionIN++;
        if (selfDistractionIN > selfDistractionTIME && Distractable == true)
        {
            Destroy(ME);
        }
    }
}
