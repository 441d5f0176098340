/*
 * Applies one stored upgrade once, when the scene starts. Start reads the charflood on CONC and
 * adds Fvalue to the total chosen by the type string. Each instance adds once, so two instances
 * with the same type stack.
 */
using UnityEngine;

public class upgrade_onstart_scr : MonoBehaviour {

    public string type;
    public float Fvalue;
    /// <summary>
    /// Ivalue is not read anywhere in this class.
    /// </summary>
    public int Ivalue;
    public Transform CONC;
	// Use this for initialization
	void Start () {
        charflood upstart = CONC.GetComponent<charflood>();
        
            // Keys must match these spellings exactly and are case-sensitive, for example
            // "wizarrd_mpreg" and "squaier_att". Any other string adds nothing and raises no
            // error.
            switch (this.type)
            {
                case "squaier_att":
                    upstart.allsquaer_att += this.Fvalue;
                    break;
                case "archer_att":
                    upstart.allarcher_att += this.Fvalue;
                    break;
                case "wizard_att":
                    upstart.allwizard_att += this.Fvalue;
                    break;
                case "medic_att":
                    upstart.allmedic_att += this.Fvalue;
                    break;
                case "squaier_armor":
                    upstart.allsquaer_armor += this.Fvalue;
                    break;
                case "archer_armor":
                    upstart.allarcher_armor += this.Fvalue;
                    break;
                case "wizard_armor":
                    upstart.allwizard_armor += this.Fvalue;
                    break;
                case "medic_armor":
                    upstart.allmedic_armor += this.Fvalue;
                    break;
                case "medic_heal":
                    upstart.allheal += this.Fvalue;
                    break;
                case "wizarrd_mpreg":
                    upstart.allwizard_mpreg += this.Fvalue;
                    break;
            }
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
