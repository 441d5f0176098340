/*
 * Drives a battering ram that climbs in y each frame by the sum of four crew speeds. Once it
 * reaches Yready it cycles between Yready and Ystair, and each time it reaches Ystair while armed
 * it plays "bash" and lowers the gate's gateHP. When all four crew are dead it plays "destr", and
 * once destroyit is raised it frees the gate, lowers Enemypopulation and destroys itself.
 */
using UnityEngine;

public class taran_sc : MonoBehaviour {

	public float speed1;
	public float speed2;
	public float speed3;
	public float speed4;
	public bool onpoint;
	public bool dead1;
	public bool dead2;
	public bool dead3;
	public bool dead4;
	public bool destroyit;
	public GameObject Gthis;
	public Transform gate;
	public float att = 160;
	public float Ystair;
	public float Yready;
	public GameObject stairslot;
	public bool GO;
	public bool STOP;
	public int cooldown;
	public Transform CONC;
	public int numstair = 1;
	void Start () {
	
	}
	
	void Update () {
		Animator anim = GetComponent<Animator> ();
		// Resetting here makes "bash" a one-frame pulse set further down.
		if (anim.GetBool ("bash") == true) {
			anim.SetBool("bash",false);

		}

		// The per-frame step is the crew speeds summed, with no frame-time scaling.
		transform.Translate (new Vector3 (0f, speed1 + speed2 + speed3 + speed4, 0f));
		if (transform.position.y >= Yready) {
			onpoint = true;
		}
		if (dead1==true && dead2==true && dead3==true && dead4==true) {
			Animator anim1 = GetComponent<Animator> ();
			anim1.SetBool("destr",true);
			if(destroyit==true){
				gate_script gateschot = gate.GetComponent<gate_script> ();
				gateschot.zanyato=false;
				charflood floodnum = CONC.GetComponent<charflood> ();
					floodnum.Enemypopulation--;
				Destroy(Gthis);
			}
		}
		if (onpoint == true) {
			// GO arms one hit per cycle: it is cleared on every frame at or above Ystair and only
			// set again at or below Yready while the gate still has HP.
			if(transform.position.y >= Ystair){
				if(GO==true){
					Animator anim2 = GetComponent<Animator> ();
					anim2.SetBool("bash",true);
					gate_script gatescript = gate.GetComponent<gate_script> ();
					// Each dead crew member removes 40 from att, e.g. 160 with two dead hits for
					// 80; with four dead the hit is 0.
					float hitatt = att;
					if(dead1==true){ 
						hitatt = hitatt - 40;
					}
					if(dead2==true){
						hitatt = hitatt - 40;
					}
					if(dead3==true){
						hitatt = hitatt - 40;
					}
					if(dead4==true){
						hitatt = hitatt - 40;
					}
					gatescript.gateHP = gatescript.gateHP-hitatt;
				}
				GO= false;

			}
			if(transform.position.y <= Yready){
				gate_script gatescript1 = gate.GetComponent<gate_script> ();
				if(gatescript1.gateHP > 0){
					GO= true;
				}
			}
		
		}
		}
	}
