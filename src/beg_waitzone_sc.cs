/*
 * Holds one dead player at a time. A dead Player who is not yet in bed and enters while the zone
 * is free is claimed, put in bed and handed to the crovatina_scr on vederko. The quarry board then
 * opens and the control canvases are disabled. While the zone is occupied, Update pins the player
 * just below it and heals them until they are no longer dead, then frees the zone.
 */
using UnityEngine;

public class beg_waitzone_sc : MonoBehaviour {
	public Transform refer;
	public Transform prerefer;
	public bool zanyato;
	public bool point;
	public Transform vederko;
	public GameObject quarryboard;

	public Canvas controlUI;
	public Canvas changeViewUI;

	public Transform CONC;
	public bool zashmoorylsya;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (zanyato == true) {
			PlayerControl player = refer.GetComponent<PlayerControl>();
			refer.transform.position= new Vector3(this.transform.position.x, this.transform.position.y-0.04f, 0f);
			player.napr=3;
			charflood flood_x = CONC.GetComponent<charflood>();
			// Nakapl adds 0.01 hp per frame. A player who arrived during an attack also gets 1 hp
			// per frame once the attack ends.
			if (flood_x.Nakapl == true) {
				player.hp = player.hp+0.01f;
			}

			if (flood_x.ATTACK == false&&zashmoorylsya) {
				player.hp = player.hp+1f;

			}

			if (player.dead == false) {
				if(zashmoorylsya){zashmoorylsya = false;}
				zanyato = false;
				refer = null;
			}
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Player") {
			prerefer = other.transform;
			PlayerControl player = prerefer.GetComponent<PlayerControl>();

			if (player.dead == true) {
				if (player.inbed == false) {
					if (zanyato == false) {
						charflood flood_x = CONC.GetComponent<charflood>();
						refer = prerefer;
						// The attack state is sampled only at entry.
						if(flood_x.ATTACK)
						{
							zashmoorylsya = true;
						}
						PlayerControl tema = refer.GetComponent<PlayerControl>();
						tema.napr = 3;
						tema.inbed = true;

						zanyato = true;
						point = true;
						zanyato = true;
						
						crovatina_scr crov = vederko.GetComponent<crovatina_scr>();
						crov.nominant = refer;
						
						quarryboard.SetActive (true);
						controlUI.enabled=false;
						changeViewUI.enabled=false;
						Animator boardAnim = quarryboard.GetComponent<Animator >();
						boardAnim.SetBool ("close", false);
					}
				}
			} else {
				prerefer = null;
			}


		}
	}
}
