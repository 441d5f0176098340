/*
 * Trigger on a stair slot or a gate that redirects enemies aimed at it. An Enemy whose EnemyAI
 * target is exactly ME gets PlayerControl.staystop set. It also receives a laztar copied from ME's
 * stair_slot_sc or gate_script into its class-specific AI component. class_name picks which of
 * four AI component types receives the copy; any other class_name only gets staystop. Enemies
 * aiming at anything else are left alone.
 */
using UnityEngine;

public class laz_scr : MonoBehaviour {
    public Transform CONC;
    /// <summary>
    /// Holds the latest Enemy to enter, overwritten on every Enemy entry even when that enemy
    /// targets something else.
    /// </summary>
    public Transform schitanyTAR;
    public Transform ME;
    /// <summary>
    /// Selects the source of laztar on ME: true reads stair_slot_sc, false reads gate_script. ME
    /// must carry whichever component is selected.
    /// </summary>
    public bool stairis = true;
	// Use this for initialization
	void Start () {
	  
     }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Enemy")
        {
            schitanyTAR = other.transform;
            PlayerControl armor1 = schitanyTAR.GetComponent<PlayerControl>();
            EnemyAI ENEMYYY = schitanyTAR.GetComponent<EnemyAI>();
            // Compared by Transform reference, so only an enemy whose target is this exact ME
            // proceeds. Every Enemy-tagged collider must carry PlayerControl and EnemyAI.
            if (ENEMYYY.target == ME)
            {
                // Set before the class switch, so the enemy stops here even if its class_name
                // matches no case or no laztar is copied.
                armor1.staystop = true;
                // class_name is an exact, case-sensitive string match against the four names
                // below.
                switch (armor1.class_name)
                {
                    case "goblinSW1":
                        {
                            AIgoblinSW1 use1 = schitanyTAR.GetComponent<AIgoblinSW1>();
                            
                            if(stairis == true)
                            {
                                stair_slot_sc stair1 = ME.GetComponent<stair_slot_sc>();
                                // A null laztar on ME leaves the AI's existing laztar as it was
                                // rather than clearing it.
                                if(stair1.laztar != null)
                                {
                                use1.laztar = stair1.laztar;
                                }
                            }else
                            {
                                   gate_script gate1 = ME.GetComponent<gate_script>();
                                   if(gate1.laztar != null)
                                {
                                    use1.laztar = gate1.laztar;
                                }
                             }
 
                            break;
                        }
                    // Same copy logic as goblinSW1; only the AI component type read from the enemy
                    // differs.
                    case "goblinAR1":
                        {
                          AIgoblinAR1 use1 = schitanyTAR.GetComponent<AIgoblinAR1>();

                            if (stairis == true)
                            {
                                stair_slot_sc stair1 = ME.GetComponent<stair_slot_sc>();
                                if (stair1.laztar != null)
                                {
                                    use1.laztar = stair1.laztar;
                                }
                            }
                            else
                            {
                                gate_script gate1 = ME.GetComponent<gate_script>();
                                if (gate1.laztar != null)
                                {
                                    use1.laztar = gate1.laztar;
                                }
                            }
                         break;                         
                    }
                    case "goblinGR1":
                        {
                            AIgoblinGR1 use1 = schitanyTAR.GetComponent<AIgoblinGR1>();

                            if (stairis == true)
                            {
                                stair_slot_sc stair1 = ME.GetComponent<stair_slot_sc>();
                                if (stair1.laztar != null)
                                {
                                    use1.laztar = stair1.laztar;
                                }
                            }
                            else
                            {
                                gate_script gate1 = ME.GetComponent<gate_script>();
                                if (gate1.laztar != null)
                                {
                                    use1.laztar = gate1.laztar;
                                }
                            }
                            break;
                        }
                    // Here the class name orcAX1 maps to the AIorc1 component, again with the same
                    // copy logic.
                    case "orcAX1":
                        {
                            AIorc1 use1 = schitanyTAR.GetComponent<AIorc1>();

                            if (stairis == true)
                            {
                                stair_slot_sc stair1 = ME.GetComponent<stair_slot_sc>();
                                if (stair1.laztar != null)
                                {
                                    use1.laztar = stair1.laztar;
                                }
                            }
                            else
                            {
                                gate_script gate1 = ME.GetComponent<gate_script>();
                                if (gate1.laztar != null)
                                {
                                    use1.laztar = gate1.laztar;
                                }
                            }
                            break;
                        }
                }
            }
        }

    }
}
