/*
 * Each frame clears this Animator's reload flag, then, while nulleranim is set, speeds up the axe
 * Animator and raises reload again. Once xn and exn are both true, nuller freezes this Animator
 * until unnull resets both latches.
 */
using UnityEngine;

public class animspeed_scr : MonoBehaviour {
	public bool nuller;
	public float animspeed = 1f;
	public bool nulleranim;
	public GameObject axe;
	public Transform axeT;
	public bool anitistap;
	public bool exn;
	public bool xn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Animator anim = GetComponent<Animator>();
		if(anim.GetBool("reload")){
			anim.SetBool("reload",false);
		}
		if(nulleranim){
			exn = true;
			Animator animA=axe.GetComponent<Animator>();
			axe_minig axp = axeT.GetComponent<axe_minig>();
			// For example, an awsomepos of 0.5 gives the axe a speed of 1.5.
			animA.speed = 1+axp.awsomepos;
			anim.SetBool("reload",true);

		}

		if(xn && exn){
			nuller = true;
		}

		if(nuller ){
			anim.speed = 0f;
		}else{
			anim.speed = animspeed;
		}
	}

	public void unnull(){
		exn = false;
		nuller = false;
	}
}
