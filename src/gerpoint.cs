/*
 * One target in a reaction round. While ATTACK is set, it plays the attack animation at animspeed
 * and flags lose once timeover has been set. A click during an attack returns it to noattack, and
 * a click with no attack under way counts as a loss.
 */
using UnityEngine;

public class gerpoint : MonoBehaviour {
	public bool ATTACK ;
	public bool attacked ;
	public bool lose ;
	public bool timeover ; 
	public Animator anim ; 
	public float animspeed =1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (ATTACK == true){
			if (attacked == false){
				anim = GetComponent<Animator>();
				anim.speed=animspeed;
				if (timeover == true){
					lose=true;
				}
				anim.SetBool("noattack",false);
				anim.SetBool("attack",true);
				attacked=false;
			} else {
				anim.SetBool("attack",false);
			}
		} else {
			anim.SetBool("noattack",true);
			anim.SetBool("attack",false);
		}
	}


	/// <summary>
	/// A hit clears ATTACK, so Update switches the Animator back to noattack on the following
	/// frames.
	/// </summary>
	public void click(){

		if (ATTACK==true){
			attacked = false;
			ATTACK =false;
			anim = GetComponent<Animator>();
			anim.SetBool("noattack",true);
			anim.SetBool("attack",false);
		} else {
			lose=true ; 
		}

	}
}
