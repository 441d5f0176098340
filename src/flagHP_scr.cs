/*
 * Each frame, copies HP into this object's PlayerControl.hp. It plays hpanim only while the HP on
 * hpanimT's flagHP_scranim is above this HP, and it sets charflood.LOSE once HP is 0 or less.
 */
using UnityEngine;

public class flagHP_scr : MonoBehaviour {

	public Animator hpanim;
	public Transform hpanimT;
	public float HP=2000f;
	public Transform CONC;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	flagHP_scranim CFH = hpanimT.GetComponent<flagHP_scranim>();
		PlayerControl PlyrH = this.GetComponent<PlayerControl>();
		PlyrH.hp=HP;
		if (CFH.HP > HP){
			hpanim.speed=1;
		} else{
				hpanim.speed=0;
		}


		if (HP<=0){
					charflood CC = CONC.GetComponent<charflood>();
					CC.LOSE=true;
		}
	}
}
