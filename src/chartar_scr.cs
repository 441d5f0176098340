/*
 * Marker that lives while its user keeps it as personalTAR and is alive, shows the user's level,
 * and removes itself shortly after the user touches it.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class chartar_scr : MonoBehaviour {

	public Animator animlvl;
	public GameObject animlvlG;
	public Transform CONC;


	public Transform user;

	public GameObject ME;

	public int destrtime ; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// destrtime 0 means no countdown; set to 10 on contact, it falls to 1 after nine frames
		// and ME is destroyed.
		if (destrtime > 1) {
			destrtime--;
		}

		if (destrtime == 1 || user == null) {
			Destroy (ME);
			return;
		}
		PlayerControl pl = user.GetComponent<PlayerControl> ();
		animlvlG.SetActive(true);
		animlvl.SetInteger ("lvl", pl.lvl);
		

		if(pl.personalTAR != ME.transform){
			Destroy(ME);
		}
		if (pl.dead == true) {
			Destroy (ME);
		}
	}

	void OnTriggerEnter2D (Collider2D other){
		if(other.transform == user){
			PlayerControl knopka = user.GetComponent<PlayerControl> ();
			EnemyAI enemy = user.GetComponent<EnemyAI> ();
			enemy.updateRate = 1.65f;

			knopka.GOtoTAR = false;
			knopka.needEnemy = true;

				destrtime = 10;
		}
	}


}
