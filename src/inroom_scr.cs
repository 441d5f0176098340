/*
 * Trigger zone that marks characters as inside it. When a Player or Enemy collider enters, its
 * gameobjscript target object is moved to layer 20 and its PlayerControl.inroom is set true. On
 * exit, the target goes back to layer 13 and inroom is cleared. An arrow leaving the zone has its
 * fly value set 10 above its dalnostpolyota.
 */
using UnityEngine;

public class inroom_scr : MonoBehaviour {

public GameObject garget;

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
            gameobjscript guid1 = other.transform.GetComponent<gameobjscript>();
            garget = guid1.target;
            garget.layer = 20;
            PlayerControl use1 = other.transform.GetComponent<PlayerControl>();
            use1.inroom = true;

        }
    }
    void OnTriggerExit2D(Collider2D other)
    {

        if (other.tag == "Player" || other.tag == "Enemy")
        {
            gameobjscript guid1 = other.transform.GetComponent<gameobjscript>();
            garget = guid1.target;
            garget.layer = 13;
            PlayerControl use1 = other.transform.GetComponent<PlayerControl>();
            use1.inroom = false;

        }
        if (other.tag == "arrow")
        {
            arrowFLY arr1 = other.transform.GetComponent<arrowFLY>();
            arr1.fly = arr1.dalnostpolyota+ 10;
        }
    }
}
