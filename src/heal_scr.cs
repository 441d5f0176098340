/*
 * Heals a Player-tagged object other than user that stays in this trigger, at most once per heal
 * object. The object's random serial is written into the first free slot of the target's five
 * serial slots, and the heal is applied only when that write happens.
 */
using UnityEngine;

public class heal_scr : MonoBehaviour {
	
	public float hatt = 10;
	public int anapr = 3; //направление атаки
	public bool NeedNumber, NO_NeedNumber = true; //можно ли использовать одного объекта несколькими
	
	private int KNOKKNOK = -1;
	public int serial;  //серийный - порядковый номер объекта
	public Transform user, atakuemiyTAR, getbafanim, CONC; // борец, атакуемый, баффанимация, консоль
	public GameObject ME, target, atakuemiyobj;	//атакующее оружие, цель(в юнити)
	public int selfDistractionIN, selfDistractionTIME = 10; //самоотвлекакция/время
	public bool onepunch;
	public bool canbe;
	
	void Start () {
		
		serial = Random.Range(0, 1000000);
		
	}
	
	void OnTriggerStay2D(Collider2D other){
		if(other.tag == "Player"){
			atakuemiyTAR = other.transform;
			
			gameobjscript targetobj = atakuemiyTAR.GetComponent<gameobjscript>();
			PlayerControl player = atakuemiyTAR.GetComponent<PlayerControl>();

			PlayerControl user_player = user.GetComponent<PlayerControl>();
			charflood charflood_scr = CONC.GetComponent<charflood>();
			
			if(user != atakuemiyTAR){
				getbafanim = player.bufanimator;
				buff_anims getbuffanims = getbafanim.GetComponent<buff_anims>();

				// A slot holding -1 is free. A target that already holds this serial, or has all
				// five slots filled, gets no heal.
				if (player.serial1 != serial && player.serial2 != serial && player.serial3 != serial && player.serial4 != serial && player.serial5 != serial){
					if (player.serial1 == -1) {
						player.serial1 = serial; 
						canbe = true;
					} else if (player.serial2 == -1){
						player.serial2 = serial;
						canbe = true;
					} else if (player.serial3 == -1) {
						player.serial3 = serial; 
						canbe = true;
					} else if (player.serial4 == -1){
						player.serial4 = serial;
						canbe = true;
					} else if (player.serial5 == -1){
						player.serial5 = serial;
						canbe = true;
					}
				}

				if(canbe){
					atakuemiyobj = targetobj.target;
					// The heal is hatt + 5 × sk2up + intl/3 + allheal. For example, hatt 10, sk2up
					// 2, intl 9 and allheal 0 give 23.
					player.hp += hatt + (user_player.sk2up * 5) + (user_player.intl / 3f) + charflood_scr.allheal; 
					
					// Removing the excess above hpMAX caps hp at hpMAX.
					if(player.hp > player.hpMAX) { player.hp -= (player.hp - player.hpMAX); }
					
					getbuffanims.heal = true;

					if(onepunch){
						Destroy(ME);
					}
					// Clearing canbe means later frames in the trigger heal nothing unless a new
					// slot is claimed.
					canbe = false;
				}
			}
		}
	}
	
	void Update () {
		
	}
}
