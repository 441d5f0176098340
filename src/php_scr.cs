/*
 * Drives a health bar for user by scaling this object's width h toward hp/hpMAX*hm, moving 0.001
 * per frame. The go animator flag stays true while h is more than 0.008 from that target, unless
 * iconhp is set. At zero hp, go is cleared once every 101 frames.
 */
using UnityEngine;
public class php_scr : MonoBehaviour {
	public Transform user;
	public float hm = 0.15f;
	public float h;
	private Animator anim;
	public bool iconhp;
	private int ins;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		PlayerControl PCScript = user.GetComponent<PlayerControl>();
		anim = GetComponent<Animator>();
		if (PCScript.hp > 0) {
			if (h - 0.008f < PCScript.hp/PCScript.hpMAX * hm && h + 0.008f > PCScript.hp/PCScript.hpMAX * hm)
			{
				if (iconhp== false) anim.SetBool("go",false); 
			}
			else {if (iconhp== false) anim.SetBool("go",true); }
			// Example: hp 50 of hpMAX 100 with hm 0.15 gives a target of 0.075, which h reaches
			// from 0.15 after about 75 frames.
			if (h > PCScript.hp/PCScript.hpMAX * hm) h = h - 0.001f;
			else if (h < PCScript.hp/PCScript.hpMAX * hm) h = h + 0.001f;
			transform.localScale = new Vector2(h,0.3f);
		}
		else {
			if (ins <= 0)
			{
			 anim.SetBool("go",false);
			 ins = 100;
			}
			else ins = ins - 1;
		}
		
	}
}
