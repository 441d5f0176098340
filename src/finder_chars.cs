/*
 * A trigger probe that looks for a target on behalf of Finder while findenemy or findfrend is set.
 * When the probe is on the friendly side (enemy false), it hands Enemy hits to EnemyAI and Player
 * hits to the wizard or medic AI. When it is on the enemy side, it hands Player hits to EnemyAI
 * for goblin and orc classes. Each hit is filtered by room and by death, and the finder's
 * PlayerControl flags are updated to end its search. Update hides the probe object after 51 frames
 * of searching, found or not.
 */
using UnityEngine;

public class finder_chars : MonoBehaviour {
	public bool antirotate;
	public Transform Finder;
	public bool enemy;
	public GameObject ME;
	public Transform CONC;
	public Transform schitanyTAR;
	public bool findfrend;
	public bool findenemy;
	public int anapr=1 ; 
	public string gg; 
	public GameObject chr;
	public int randomN;
	public int recoltimer;
	/// <summary>
	/// A self-hit with antihikka false never becomes the target. Half the time it arms antihikka so
	/// that the next self-hit is accepted. Any other Player hit clears antihikka.
	/// </summary>
	public bool antihikka =false;

	// Use this for initialization
	void Start () {
	
	}
	



	void OnTriggerEnter2D (Collider2D other){
		if (enemy == false) {
			if (findfrend == true || findenemy == true) {
				if (findenemy == true && other.tag == "Enemy") {
					schitanyTAR = other.transform;
					PlayerControl finderPC = Finder.GetComponent<PlayerControl>();
					PlayerControl targetPC = schitanyTAR.GetComponent<PlayerControl>();
					// A finder outside a room cannot take a target inside one. A finder inside a
					// room can take a target outside.
					if(finderPC.inroom==false&&targetPC.inroom==true){
						schitanyTAR=null;
					}else{
						if(targetPC.dead == true){
							// ИНИЦИАЛИЗАЦИЯ ЕСЛИ ЦЕЛЬ ЗДОХЛА
							findenemy=false;
							schitanyTAR=null;
						}else{
							// Only these four class names get the target, but every class still
							// ends its search below.
							switch (finderPC.class_name) {
							case "squaier":
								EnemyAI CSquaEnemyAI = Finder.GetComponent<EnemyAI>();
								CSquaEnemyAI.target=schitanyTAR;
								CSquaEnemyAI.updateRate=1.65f;
								// ИНИЦИАЛИЗАЦИЯ ВООДУШЕВЛЕННОГО СКВАЙЕРА
								break;
							case "archer":
								EnemyAI CSquaEnemyArch = Finder.GetComponent<EnemyAI>();
								CSquaEnemyArch.target=schitanyTAR;
								CSquaEnemyArch.updateRate=1.65f;
								break;
							case "wizard":
								EnemyAI CSquaEnemyWIZ = Finder.GetComponent<EnemyAI>();
								CSquaEnemyWIZ.target=schitanyTAR;
								CSquaEnemyWIZ.updateRate=1.65f;
								break;
							case "medic":
								EnemyAI CSquaEnemyMedic = Finder.GetComponent<EnemyAI>();
								CSquaEnemyMedic.target=schitanyTAR;
								CSquaEnemyMedic.updateRate=1.65f;
								break;
							}
							// ЕСЛИ ВРАГ НАЙДЕН

							findenemy=false;
							finderPC.staystop=false ; 
							finderPC.needEnemy=false ; 
						}
					}
				}

				if (findfrend == true && other.tag == "Player") {
					if(other.transform == Finder && !antihikka){
						// Range with an exclusive max gives 1 or 2, an even chance.
						randomN = Random.Range(1,3);
						if(randomN == 1){
							schitanyTAR=null;
						}else{
							antihikka=true;
						}
					}else{
						antihikka=false;
						schitanyTAR = other.transform;
						PlayerControl finderPC = Finder.GetComponent<PlayerControl>();
						PlayerControl targetPC = schitanyTAR.GetComponent<PlayerControl>();
						if(finderPC.inroom==false&&targetPC.inroom==true){
							schitanyTAR=null;
						}else{
							if(targetPC.dead == true){
								// ИНИЦИАЛИЗАЦИЯ ЕСЛИ ЦЕЛЬ ЗДОХЛА
								finderPC.needEnemy=true;
								findfrend=false;
								schitanyTAR=null;
							}else{
								// ЕСЛИ ДРУГ НАЙДЕН
								switch (finderPC.class_name) {
								case "wizard":
									AIwizard1 CwizARD = Finder.GetComponent<AIwizard1>();
									CwizARD.frendTarget=schitanyTAR;
									// ИНИЦИАЛИЗАЦИЯ ВОЛШЕБНИКА
									finderPC.needFrend=false;
									break;
								case "medic":
									// A medic never takes itself as its friend target. A wizard
									// can.
									if(schitanyTAR==Finder){
										schitanyTAR=null;
									}else{
										AImedic1 CmediARD = Finder.GetComponent<AImedic1>();
										EnemyAI CmedEnemyAI = Finder.GetComponent<EnemyAI>();
										CmediARD.frendTarget=schitanyTAR;
										CmedEnemyAI.updateRate=1.5f;
										// ИНИЦИАЛИЗАЦИЯ МЕДИКА
										finderPC.needFrend=false;

									}
									break;
								}
							}

						}
					}
				}
			} else {
				// A hit with neither search flag set hides the probe object.
				ME.SetActive (false);
			}
		} else {
			if (findfrend == true || findenemy == true) {
				if (findenemy == true && other.tag == "Player") {
					// ИНИЦИАЛИЗАЦИЯ ЕСЛИ ВСТРЕТИЛ ИГРОКА
					schitanyTAR = other.transform;
					PlayerControl finderPC = Finder.GetComponent<PlayerControl>();
					PlayerControl targetPC = schitanyTAR.GetComponent<PlayerControl>();
					if(finderPC.inroom==false&&targetPC.inroom==true){
						schitanyTAR=null;
					}else{
						if(targetPC.dead == true){
							// ИНИЦИАЛИЗАЦИЯ ЕСЛИ ЦЕЛЬ ЗДОХЛА
							findenemy=false;
							schitanyTAR=null;
						}else{
							// findenemy is cleared below in either case. The lasting effect of
							// this branch is on the target's enemySeek, which climbs to 6 and then
							// stays there.
							if(targetPC.enemySeek >5){
								// ЕСЛИ ВРАГ НАЙДЕН И СКОЛЬКО УГОДНО ПРЕСЛЕДОВАЛ
								findenemy=false;
							}else{
								// ЕСЛИ ВРАГ НАЙДЕН И МАЛО ЖЕ ПРЕСЛЕДОВАЛ
								targetPC.enemySeek++;
							}
							switch (finderPC.class_name) {
							case "goblinSW1":
								EnemyAI CgoblSW1Enemy = Finder.GetComponent<EnemyAI>();
								CgoblSW1Enemy.target=schitanyTAR;
								CgoblSW1Enemy.updateRate=1.5f;
								// ИНИЦИАЛИЗАЦИЯ ГОБЛИНА МЕЧНИКА
								break;
							case "goblinAR1":
								EnemyAI CgoblAR1Enemy = Finder.GetComponent<EnemyAI>();
								CgoblAR1Enemy.target=schitanyTAR;
								CgoblAR1Enemy.updateRate=1.5f;
								break;
							case "goblinGR1":
								EnemyAI CgoblGR1Enemy = Finder.GetComponent<EnemyAI>();
								CgoblGR1Enemy.target=schitanyTAR;
								CgoblGR1Enemy.updateRate=1.5f;
								break;
							case "orcAX1":
								EnemyAI Corc1Enemy = Finder.GetComponent<EnemyAI>();
								Corc1Enemy.target=schitanyTAR;
								Corc1Enemy.updateRate=1.5f;
								break;
							}
							findenemy=false;
							finderPC.staystop=false ; 
							finderPC.needEnemy=false ; 
						}
					}
				}
			}
		}
	}

	// Update is called once per frame
	void Update () {
		if (findfrend == true || findenemy == true) {
						recoltimer++;
						// The counter only runs while a search flag is set. The 51st frame resets
						// it and hides the probe.
						if (recoltimer > 50) {
								recoltimer = 0;
								ME.SetActive (false);
						}
				}
	}
}
