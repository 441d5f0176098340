/*
 * A clickable heart button. Click adds hpran to hp and a growing amount to realhp while lose is
 * false. Update sets the Animator's start, crash and speed from hp, and disables the Button while
 * the bed's crovatina_scr has END set.
 */
using UnityEngine;
using UnityEngine.UI;

public class heart_scr : MonoBehaviour {
	
	public int hp;
	public float  animhp;
	public bool lose;
	public int hpran;
	public int clicked;
	public Transform bed;
	public float realhp;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(hp == 0){
			Animator anim_heart = GetComponent<Animator>();
			anim_heart.SetBool("start", true);
		} else {
			Animator anim_heart = GetComponent<Animator>();
			anim_heart.SetBool("start", false);
		}
		
		
		
		if(hp > 100){
			Animator anim_heart = GetComponent<Animator>();
			anim_heart.speed = 1;
			anim_heart.SetBool("crash", true);
		} else if(animhp < hp){
			Animator anim_heart = GetComponent<Animator>();
			anim_heart.speed = 1;
		} else {
			Animator anim_heart = GetComponent<Animator>();
			anim_heart.speed = 0;
		}
		
		
		crovatina_scr crov = bed.GetComponent<crovatina_scr>();
		
		if(crov.END == true){
			Button userButton = GetComponent<Button>();
			userButton.interactable = false;
		} else {
			Button userButton = GetComponent<Button>();
			userButton.interactable = true;
		}
		
	}
	
	public void Click(){
		if(lose == false){
			
			hp += hpran;
			clicked += 1;
			
			// Each click adds clicked/6 to realhp, so the first three clicks add about 0.17, 0.33
			// and 0.5.
			realhp += (float)clicked / 6;
			
		}
	}
}
