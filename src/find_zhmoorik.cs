/*
 * While another Player-tagged collider stays in this trigger and its PlayerControl reports dead,
 * tells the AImedic1 on user that a body was found. It sets EventID to 3, points the medic at that
 * body, and copies anapr into the body's napr.
 */
using UnityEngine;

public class find_zhmoorik : MonoBehaviour {
	public Transform user;
	public Transform atakuemiyTAR;

	public int anapr;
	// Use this for initialization
	void Start () {
	
	}
	

	void OnTriggerStay2D (Collider2D other){
		if (other.tag == "Player"){
			if(other.transform!=user){
			atakuemiyTAR = other.transform ;
			PlayerControl CtargetUSER = atakuemiyTAR.GetComponent<PlayerControl>();

				if (CtargetUSER.dead == true){
					AImedic1 Cmedic = user.GetComponent<AImedic1>();
					Cmedic.zhmur_found = true ; 
					Cmedic.EventID=3 ; 
					CtargetUSER.napr =anapr;
					Cmedic.zhmur_for_trn = atakuemiyTAR;
				}
			}
		}
	}


	// Update is called once per frame
	void Update () {
	
	}
}
