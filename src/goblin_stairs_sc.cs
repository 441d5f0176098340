/*
 * Drives one goblin carrying a shared stair, with slave_num 1 or 2 choosing which speed, pause and
 * dead fields of stair_scr it writes. Each frame it checks hp, then handles hit states, then moves
 * the goblin by the sum of both speed slots while the stair is not on its point. Because the two
 * goblins read each other's slots, a paused or dead partner changes how far this one moves.
 */
using UnityEngine;

public class goblin_stairs_sc : MonoBehaviour {

	public bool havedamage, damage, died;
	public float hp = 200, hpMAX = 200;
	public Transform stair;
	public int slave_num = 1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Animator transform_anim = GetComponent<Animator>();

		if(hp <= 0){
			died = true;
		}
		if(!died) {
			// While havedamage is set, the hit animation is cleared and this goblin's pause flag
			// is raised, which stops its partner's movement below.
			if(havedamage){
			transform_anim.SetBool("damage", false);
			damage = false;
			transform_anim.SetBool("onpoint", false);
			stair_scr stairs_scr = stair.GetComponent<stair_scr>();
			switch (slave_num)
			{
				case 1:
				stairs_scr.pause1 = true;
				break;
				case 2:
				stairs_scr.pause2 = true;
				break;
			}
		}
		if(damage){
			transform_anim.SetBool("damage", true);
			transform_anim.SetBool("onpoint", false);
		}

		if(!havedamage && !damage){
			stair_scr stairs_scr = stair.GetComponent<stair_scr>();
			if(!stairs_scr.onpoint){
				switch (slave_num)
				{
					case 1:
						// Goblin 1 moves by the sum of both slots only while goblin 2 is not
						// paused. It then resets its own speed to 0.001 and clears its own pause.
						if(!stairs_scr.pause2){
							transform.Translate(new Vector3(0f, stairs_scr.speed1+stairs_scr.speed2, 0f));
						}
						stairs_scr.speed1 = 0.001f;
						stairs_scr.pause1 = false;
						break;


				
					case 2:
					if(!stairs_scr.pause1){
						transform.Translate(new Vector3(0f, stairs_scr.speed1+stairs_scr.speed2, 0f));
					}
						stairs_scr.speed2 = 0.001f;
						stairs_scr.pause2 = false;
						break;
				}
			} else {
			transform_anim.SetBool("onpoint", true);
			}
		}
	} else {
		transform_anim.SetBool("die", true);
		transform_anim.SetBool("damage", false);
		transform_anim.SetBool("onpoint", false);
		// On death this slot's speed is set to 0 and its dead flag is raised, which removes its
		// share from the sum the partner moves by.
		if(stair != null){
			stair_scr stairs_scr = stair.GetComponent<stair_scr>(); 
			switch (slave_num)
				{
					case 1:
						stairs_scr.speed1 = 0f;
						stairs_scr.dead1 = true;
						break;
				
						case 2:
						stairs_scr.speed2 = 0f;
						stairs_scr.dead2 = true;
						break;
				}
		}
		}
	}
}
