/*
 * A four-slot version of the carrying goblin. Each goblin writes its own speed slot on taran_sc,
 * chosen by slave_num, and moves by the sum of all four slots, so the group advances as one.
 * Before the point is reached each slot is 0.001. Once onpoint is set, GO gives fast forward
 * movement, STOP freezes the animation, and otherwise the group moves backward slowly. A dead
 * goblin zeroes its slot and raises its dead flag.
 */
using UnityEngine;

public class goblin_taran_Sc : MonoBehaviour {

	public bool havedamage, damage, died;
	public float hp = 200, hpMAX = 200;
	public int taran_timer;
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
			if(havedamage){
			transform_anim.SetBool("damage", false);
			damage = false;
			transform_anim.SetBool("onpoint", false);
		}
			if(damage){
				transform_anim.SetBool("damage", true);
				transform_anim.SetBool("onpoint", false);
			}
			// Unlike in the stair goblin, the movement below runs whether or not havedamage or
			// damage is set.
			taran_sc taran_scr = stair.GetComponent<taran_sc>();
			if(!taran_scr.onpoint){
				switch (slave_num)
				{
					case 1:
						// With four live goblins the shared step is 4 × 0.001 = 0.004 units per
						// frame. A dead slot adds 0.
						transform.Translate(new Vector3(0f, taran_scr.speed1+taran_scr.speed2+taran_scr.speed3+taran_scr.speed4, 0f));
						taran_scr.speed1 = 0.001f;
						break;


				
					case 2:
						transform.Translate(new Vector3(0f, taran_scr.speed1+taran_scr.speed2+taran_scr.speed3+taran_scr.speed4, 0f));
						taran_scr.speed2 = 0.001f;
						break;
					case 3:
						transform.Translate(new Vector3(0f, taran_scr.speed1+taran_scr.speed2+taran_scr.speed3+taran_scr.speed4, 0f));
						taran_scr.speed3 = 0.001f;
						break;
					case 4:
						transform.Translate(new Vector3(0f, taran_scr.speed1+taran_scr.speed2+taran_scr.speed3+taran_scr.speed4, 0f));
						taran_scr.speed4 = 0.001f;
						break;
				}
			} else {
				// Under GO each live slot becomes 0.005, so four goblins move 0.02 per frame, and
				// the animation plays four times faster.
				if(taran_scr.GO){
					transform_anim.speed = 4;
					switch (slave_num)
						{
							case 1:
								taran_scr.speed1 = 0.005f;
								break;
				
							case 2:
								taran_scr.speed2 = 0.005f;
								break;

							case 3:
								taran_scr.speed3 = 0.005f;
								break;

							case 4:
								taran_scr.speed4 = 0.005f;
								break;
						}
						transform.Translate(new Vector3(0f, taran_scr.speed1+taran_scr.speed2+taran_scr.speed3+taran_scr.speed4, 0f));
				} else if(taran_scr.STOP){
					// STOP only freezes the animation. There is no Translate in this branch, so
					// the goblin holds its position.
					transform_anim.speed = 0f;
				} else  {
					// In the default state each slot is -0.0005, so four goblins back off 0.002
					// per frame at half animation speed.
					transform_anim.speed = 0.5f;
					switch (slave_num)
						{
							case 1:
								taran_scr.speed1 = -0.0005f;
								break;
				
							case 2:
								taran_scr.speed2 = -0.0005f;
								break;

							case 3:
								taran_scr.speed3 = -0.0005f;
								break;

							case 4:
								taran_scr.speed4 = - 0.0005f;
								break;
						}
						transform.Translate(new Vector3(0f, taran_scr.speed1+taran_scr.speed2+taran_scr.speed3+taran_scr.speed4, 0f));
				}
		}
	} else {
		// The death handling, including the die animation, runs only while stair is assigned.
		if(stair != null){
		transform_anim.SetBool("die", true);
		transform_anim.SetBool("damage", false);
		transform_anim.SetBool("onpoint", false);
			taran_sc taran_scr = stair.GetComponent<taran_sc>();
			switch (slave_num)
				{
					case 1:
						taran_scr.speed1 = 0f;
						taran_scr.dead1 = true;
						break;
				
						case 2:
						taran_scr.speed2 = 0f;
						taran_scr.dead2 = true;
						break;
					case 3:
						taran_scr.speed3 = 0f;
						taran_scr.dead3 = true;
						break;
						case 4:
						taran_scr.speed4 = 0f;
						taran_scr.dead4 = true;
						break;
				}
		}
		}
	}
}
