/*
 * Spawns enemies for up to three waves, frame by frame, using per-wave unit counts that are used
 * up in place. Each Update reads and writes shared counters on the charflood component found on
 * CONC. It runs spawn passes that place one unit of each remaining kind per pass until the counts
 * run out or Enemypopulation reaches maxENEMY_UNIT. A taran claims a free gate and a stair claims
 * a free stair slot by setting that gate's or slot's zanyato flag. After any frame in which a wave
 * spawned, the A* graph is rescanned once. Wave 1 starts at once, waves 2 and 3 start after
 * frame-count delays, and once every count is 0 a stall timer shows dontstaker and the win check
 * sets WIN.
 */
using UnityEngine;

/// <summary>
/// All state is in public fields, so counts, timers and references come from the Inspector. The
/// wave counts are decremented as units spawn, so during play they show what is still left to
/// spawn, not the wave's original size.
/// </summary>
public class wave_manager : MonoBehaviour {



	/// <summary>
	/// Carries the charflood component that every Update reads and writes: Enemypopulation and
	/// maxENEMY_UNIT, havagate, Nakapl, vipuskayte_bichka, chekslot_pleace and WIN.
	/// </summary>
	public Transform CONC;
	//gobo_sword
	public int goblinsSW_w1;  
	public int goblinsAR_w1;	 
	public int goblinsGR_w1; 
	public int orcs_w1; 
	/// <summary>
	/// Stairs count down only when one of the ten slots is free. With every slot claimed the value
	/// stays above 0, so the wave stays on and is retried each frame.
	/// </summary>
	public int stairs_w1; 	//якщо воно не 0 то активується клумба стаєвих воротєм і кількість стаєвих вортєм зменшуєтьсья на один і активується скрипт сдатки клумбпа одна
	/// <summary>
	/// Tarans count down only while one of the three gates is unclaimed; otherwise they hold the
	/// wave open in the same way as stairs.
	/// </summary>
	public int tarans_w1;
	/// <summary>
	/// On from the first frame. Update clears it once the six wave 1 counts are all 0, and from
	/// then on the wave 2 timer ticks.
	/// </summary>
	public bool wave1 = true;
	public bool wave2;
	/// <summary>
	/// Delay before wave 2, in frames. wave2TIMER gains one per frame while wave 1 is off, and wave
	/// 2 turns on when the timer reaches this value. With 1000, the timer counts on the frame wave
	/// 1 ends and 999 more, and wave 2 spawns on the frame after that.
	/// </summary>
	public int wave2TIME = 1000;
	public int wave2TIMER;
	//gobo_sword
	public int goblinsSW_w2;  
	public int goblinsAR_w2;   
	public int goblinsGR_w2;
	public int orcs_w2;
	public int stairs_w2; 	//якщо воно не 0 то активується клумба стаєвих воротєм і кількість стаєвих вортєм зменшуєтьсья на один і активується скрипт сдатки клумбпа одна
	public int tarans_w2;
	/// <summary>
	/// Set by the wave 3 timer in Update and cleared when all six wave 3 counts are 0.
	/// </summary>
	public bool wave3 ; 
	/// <summary>
	/// Compared against wave3TIMER the same way wave2TIME is used, so wave 3 turns on the frame
	/// after the count reaches this value.
	/// </summary>
	public int wave3TIME = 1000;
	public int wave3TIMER;
	//gobo_sword
	public int goblinsSW_w3;  
	public int goblinsAR_w3;   
	public int goblinsGR_w3;
	public int orcs_w3; 
	public int stairs_w3; 	//якщо воно не 0 то активується клумба стаєвих воротєм і кількість стаєвих вортєм зменшуєтьсья на один і активується скрипт сдатки клумбпа одна
	public int tarans_w3;

	/// <summary>
	/// The naming is reversed from the wave timers. wave_stak_TIME is the running frame count: it
	/// starts at 0 and is raised to 1 once every count is used up. wave_stak_TIMER is the limit at
	/// which dontstaker is shown.
	/// </summary>
	public int wave_stak_TIME;
	public int wave_stak_TIMER;
	/// <summary>
	/// Hidden in Start. The stall timer activates it on every frame after its count reaches
	/// wave_stak_TIMER.
	/// </summary>
	public GameObject dontstaker;
	//enemy
	public GameObject orc;
	public GameObject goblinSW;
	public GameObject goblinAR;
	public GameObject goblinGR;
	public GameObject taran;
	/// <summary>
	/// Its taran_sc receives the chosen gate, and for gate 2 temporarily lowered Y values, just
	/// before each taran is instantiated.
	/// </summary>
	public Transform taranT;
	public GameObject stair;
	/// <summary>
	/// Its stair_scr receives the claimed slot and a Ystair just before each stair is instantiated.
	/// </summary>
	public Transform stairT;
	//prefabs
	public Transform orcT;
	public Transform goblinSWT;
	public Transform goblinART;
	public Transform goblinGRT;

	/// <summary>
	/// The three gates a taran can target. Each gate_script's zanyato flag marks the gate as
	/// claimed; this class sets the flag and never clears it.
	/// </summary>
	public Transform gate1;		//клумпи вортєм видавати вояк 
	public Transform gate2;
	public Transform gate3;


	//stairs
	public Transform stairslot1;
	public GameObject stairslot1G;
	public Transform stairslot2;
	public GameObject stairslot2G;
	public Transform stairslot3;
	public GameObject stairslot3G;
	public Transform stairslot4;
	public GameObject stairslot4G;
	public Transform stairslot5;
	public GameObject stairslot5G;
	public Transform stairslot6;
	public GameObject stairslot6G;
	public Transform stairslot7;
	public GameObject stairslot7G;
	public Transform stairslot8;
	public GameObject stairslot8G;
	public Transform stairslot9;
	public GameObject stairslot9G;
	public Transform stairslot10;
	public GameObject stairslot10G;


	/// <summary>
	/// Scratch values for the spawn in progress. randomX is the foot unit's x, randomSLOT is the
	/// gate or slot number being tried, and Xcor is the x of the gate or slot just claimed.
	/// </summary>
	public int randomX;
	public int randomSLOT;
	public float Xcor;
	/// <summary>
	/// Counts spawn passes across all waves and frames. It is capped at 100 and never reset here.
	/// On each pass after it reaches 100, the current wave's tarans are dropped and all three gates
	/// are marked claimed.
	/// </summary>
	public int antistack;
	/// <summary>
	/// Set when a spawn pass ran this frame, so the A* graph is rescanned once after the loop
	/// rather than once per unit.
	/// </summary>
	public bool whileisover;


	//nakapleno
	public int nakapl_stop = 8000;
	/// <summary>
	/// Deactivated when the win condition is met, together with clearing Nakapl.
	/// </summary>
	public GameObject ME;
	public GameObject nakapler_icon;





	// Use this for initialization
	void Start () {
		// The stall marker starts hidden; only the stall timer in Update shows it.
		dontstaker.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		//nakapleno
		charflood ENEMYCH = CONC.GetComponent<charflood>();
		// Counts down one per frame. From the default 8000 it reaches 0 after 8000 frames. The
		// else branch then acts only while the value is between 0 and -200, which gives 201 frames
		// of clearing Nakapl and showing the icon, and it stops once the value is -201.
		if(nakapl_stop > 0){nakapl_stop-=1;}
		else
		{if(nakapl_stop >= -200){nakapl_stop-=1; ENEMYCH.Nakapl = false;nakapler_icon.SetActive(true);}}


		// Only wave 1 counts are checked, and the flag is set here but never cleared.
		if(stairs_w1 > 0 || tarans_w1 > 0) {ENEMYCH.chekslot_pleace = true;}

		// Gate and slot components are fetched again each frame, so changes to their zanyato flags
		// made between frames are picked up. Every gate and slot must carry the matching
		// component.
		gate_script gate1SCR = gate1.GetComponent<gate_script>();
		gate_script gate2SCR = gate2.GetComponent<gate_script>();
		gate_script gate3SCR = gate3.GetComponent<gate_script>();

		stair_slot_sc stairslot1SCR = stairslot1.GetComponent<stair_slot_sc>();
		stair_slot_sc stairslot2SCR = stairslot2.GetComponent<stair_slot_sc>();
		stair_slot_sc stairslot3SCR = stairslot3.GetComponent<stair_slot_sc>();
		stair_slot_sc stairslot4SCR = stairslot4.GetComponent<stair_slot_sc>();
		stair_slot_sc stairslot5SCR = stairslot5.GetComponent<stair_slot_sc>();
		stair_slot_sc stairslot6SCR = stairslot6.GetComponent<stair_slot_sc>();
		stair_slot_sc stairslot7SCR = stairslot7.GetComponent<stair_slot_sc>();
		stair_slot_sc stairslot8SCR = stairslot8.GetComponent<stair_slot_sc>();
		stair_slot_sc stairslot9SCR = stairslot9.GetComponent<stair_slot_sc>();
		stair_slot_sc stairslot10SCR = stairslot10.GetComponent<stair_slot_sc>();

		//WAVES
		if(wave1){		// ПЕРША ХВИЛЯ
			// Each pass spawns at most one unit of each kind. The loop continues while the
			// population is under the cap and something can still spawn: a foot unit is left, or a
			// stair is left with a free slot, or a taran is left with a free gate. The cap is
			// tested only before a pass, so one pass can add six: with cap 10 and population 9, a
			// pass with every kind pending ends at 15.
			while ((goblinsSW_w1 > 0 || goblinsAR_w1 > 0 || goblinsGR_w1 > 0 || orcs_w1 > 0 ||  (stairs_w1 > 0 && (!stairslot1SCR.zanyato|| !stairslot2SCR.zanyato|| !stairslot3SCR.zanyato|| !stairslot4SCR.zanyato|| !stairslot5SCR.zanyato|| !stairslot6SCR.zanyato|| !stairslot7SCR.zanyato|| !stairslot8SCR.zanyato || !stairslot9SCR.zanyato|| !stairslot10SCR.zanyato))||((tarans_w1 > 0 && (!gate1SCR.zanyato || !gate2SCR.zanyato || !gate3SCR.zanyato))))&& ENEMYCH.Enemypopulation < ENEMYCH.maxENEMY_UNIT){
				// With havagate false, this wave's tarans and stairs are dropped, so the loop
				// never waits on gates or slots.
				if(!ENEMYCH.havagate){tarans_w1 = 0; stairs_w1 = 0;}
		// From the 101st pass counted over all waves, this drops wave 1's tarans and marks every
		// gate claimed. The gates then stay claimed for later waves as well.
		if(antistack < 100){antistack+=1;}else{ tarans_w1 = 0; gate1SCR.zanyato = true; gate2SCR.zanyato = true; gate3SCR.zanyato = true;}
				if(goblinsSW_w1 > 0) {
					
					// With int arguments Random.Range excludes the upper bound, so x is a whole
					// number from -14 to 13. Foot units always appear at y -12.
					randomX = Random.Range(-14,14); 
					GameObject goblin_ = (GameObject)Instantiate(goblinSW, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					goblin_.transform.position = new Vector3(randomX,-12, 0);
					// Activating the clone means it spawns live even if the original is kept
					// inactive.
					goblin_.SetActive (true);
					// Every spawn adds 1 here and this class never subtracts. The win check at the
					// end needs this count back at 0.
					ENEMYCH.Enemypopulation += 1;
					goblinsSW_w1 -= 1;
				}
				if(goblinsAR_w1 > 0) {
					
					randomX = Random.Range(-14,14);  
					GameObject goblin_2 = (GameObject)Instantiate(goblinAR, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					goblin_2.transform.position = new Vector3(randomX,-12, 0);
					goblin_2.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					goblinsAR_w1 -= 1;
				}
				if(goblinsGR_w1 > 0) {
					
					randomX = Random.Range(-14,14);  
					GameObject goblin_3 = (GameObject)Instantiate(goblinGR, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					goblin_3.transform.position = new Vector3(randomX,-12, 0);
					goblin_3.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					goblinsGR_w1 -= 1;
				}
				if(orcs_w1 > 0) {
					
					randomX = Random.Range(-14,14);  
					GameObject orc_ = (GameObject)Instantiate(orc, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					orc_.transform.position = new Vector3(randomX,-12, 0);
					orc_.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					orcs_w1 -= 1;
				}
				//TARANS
				if(tarans_w1 > 0 && (!gate1SCR.zanyato || !gate2SCR.zanyato || !gate3SCR.zanyato)) {
					// The int range gives 1 to 3. If the picked gate is taken, the next gate is
					// tried, and a taken gate 3 wraps to 1 and then 2, so all three are tried. For
					// example: pick 2, gates 2 and 3 taken, gate 1 free gives 2→3→1, and gate 1 is
					// claimed. The if above guarantees a free gate exists.
					randomSLOT = Random.Range(1,4); //1 - 3 avaliable
					if(randomSLOT == 1){
						if(!gate1SCR.zanyato){
							taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
							taranSCR_.gate = gate1;
							// Xcor keeps the claimed gate's x for the spawn position below.
							Xcor = gate1.transform.position.x;
							gate1SCR.zanyato = true;
						}else randomSLOT+=1;

					}
					if(randomSLOT == 2){
						if(!gate2SCR.zanyato){
							taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
							taranSCR_.gate = gate2;
							Xcor = gate2.transform.position.x;
							// Gate 2 lowers Yready and Ystair on taranT's taran_sc by 1.97 before
							// Instantiate. They are raised again after the spawn whenever
							// randomSLOT ended at 2.
							taranSCR_.Yready -= 1.97f;
							taranSCR_.Ystair -= 1.97f;
							gate2SCR.zanyato = true;
						}else randomSLOT+=1;

					}
					if(randomSLOT == 3){
						if(!gate3SCR.zanyato){
							taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
							taranSCR_.gate = gate3;
							Xcor = gate3.transform.position.x;
							gate3SCR.zanyato = true;
						}else randomSLOT = 1; if (randomSLOT == 1){
							if(!gate1SCR.zanyato){
								taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
								taranSCR_.gate = gate1;
								Xcor = gate1.transform.position.x;
								gate1SCR.zanyato = true;
							}else randomSLOT+=1;
							
						}
						// The second pass stops at gate 2 and does not advance further, since gate
						// 3 was already found taken.
						if(randomSLOT == 2){
							if(!gate2SCR.zanyato){
								taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
								taranSCR_.gate = gate2;
								Xcor = gate2.transform.position.x;
								taranSCR_.Yready -= 1.97f;
								taranSCR_.Ystair -= 1.97f;
								gate2SCR.zanyato = true;
							}
							
						}
					}
					// The taran spawns 5.867 to the right of the claimed gate at y -7. For
					// example, a gate at x 2 gives x 7.867.
					GameObject taranO_ = (GameObject)Instantiate(taran, new Vector3(Xcor + 5.867f,-7.0f, 0.0f), Quaternion.identity);
					taranO_.transform.position = new Vector3(Xcor + 5.867f,-7, 0);
					taranO_.SetActive (true);
					taran_sc taranSCR = taranT.GetComponent<taran_sc>();
					// randomSLOT ends at 2 only when gate 2 was claimed, so this undoes exactly
					// the 1.97 lowering done for gate 2.
					if(randomSLOT == 2){
						taranSCR.Yready += 1.97f;
						taranSCR.Ystair += 1.97f;
					}
					ENEMYCH.Enemypopulation += 1;
					// Decremented only after a gate was claimed, which the guard above ensures.
					tarans_w1 -= 1;
				}
				//STAIRS
				if (stairs_w1 > 0 && (!stairslot1SCR.zanyato|| !stairslot2SCR.zanyato|| !stairslot3SCR.zanyato|| !stairslot4SCR.zanyato|| !stairslot5SCR.zanyato|| !stairslot6SCR.zanyato|| !stairslot7SCR.zanyato|| !stairslot8SCR.zanyato || !stairslot9SCR.zanyato|| !stairslot10SCR.zanyato)){
					// The int range gives 1 to 10. Slots are tried upward from the pick, a taken
					// slot 10 wraps to 1, and the second pass ends at 9, so all ten slots are
					// covered. For example: pick 7, slots 7 to 10 taken, slot 3 free gives
					// 7→8→9→10→1→2→3, and slot 3 is claimed.
					randomSLOT = Random.Range(1,11); //1 - 10 avaliable
					if(randomSLOT == 1){
						if(!stairslot1SCR.zanyato){
							// The claimed slot's GameObject and Transform are written onto
							// stairT's stair_scr before the stair is instantiated.
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot1G;
							stairSCR_.stairslotT = stairslot1;
							Xcor = stairslot1.transform.position.x;
							stairslot1SCR.zanyato = true;
							// Central slots get Ystair -5.57 and all other slots get -3.6.
							if(stairslot1SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 2){
						if(!stairslot2SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot2G;
							stairSCR_.stairslotT = stairslot2;
							Xcor = stairslot2.transform.position.x;
							stairslot2SCR.zanyato = true;
							if(stairslot2SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 3){
						if(!stairslot3SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot3G;
							stairSCR_.stairslotT = stairslot3;
							Xcor = stairslot3.transform.position.x;
							stairslot3SCR.zanyato = true;
							if(stairslot3SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 4){
						if(!stairslot4SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot4G;
							stairSCR_.stairslotT = stairslot4;
							Xcor = stairslot4.transform.position.x;
							stairslot4SCR.zanyato = true;
							if(stairslot4SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 5){
						if(!stairslot5SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot5G;
							stairSCR_.stairslotT = stairslot5;
							Xcor = stairslot5.transform.position.x;
							stairslot5SCR.zanyato = true;
							if(stairslot5SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 6){
						if(!stairslot6SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot6G;
							stairSCR_.stairslotT = stairslot6;
							Xcor = stairslot6.transform.position.x;
							stairslot6SCR.zanyato = true;
							if(stairslot6SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 7){
						if(!stairslot7SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot7G;
							stairSCR_.stairslotT = stairslot7;
							Xcor = stairslot7.transform.position.x;
							stairslot7SCR.zanyato = true;
							if(stairslot7SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 8){
						if(!stairslot8SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot8G;
							stairSCR_.stairslotT = stairslot8;
							Xcor = stairslot8.transform.position.x;
							stairslot8SCR.zanyato = true;
							if(stairslot8SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 9){
						if(!stairslot9SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot9G;
							stairSCR_.stairslotT = stairslot9;
							Xcor = stairslot9.transform.position.x;
							stairslot9SCR.zanyato = true;
							if(stairslot9SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 10){
						if(!stairslot10SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot10G;
							stairSCR_.stairslotT = stairslot10;
							Xcor = stairslot10.transform.position.x;
							stairslot10SCR.zanyato = true;
							if(stairslot10SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT = 1; if (randomSLOT == 1){
							if(!stairslot1SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot1G;
								stairSCR_.stairslotT = stairslot1;
								Xcor = stairslot1.transform.position.x;
								stairslot1SCR.zanyato = true;
								if(stairslot1SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 2){
							if(!stairslot2SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot2G;
								stairSCR_.stairslotT = stairslot2;
								Xcor = stairslot2.transform.position.x;
								stairslot2SCR.zanyato = true;
								if(stairslot2SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 3){
							if(!stairslot3SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot3G;
								stairSCR_.stairslotT = stairslot3;
								Xcor = stairslot3.transform.position.x;
								stairslot3SCR.zanyato = true;
								if(stairslot3SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 4){
							if(!stairslot4SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot4G;
								stairSCR_.stairslotT = stairslot4;
								Xcor = stairslot4.transform.position.x;
								stairslot4SCR.zanyato = true;
								if(stairslot4SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 5){
							if(!stairslot5SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot5G;
								stairSCR_.stairslotT = stairslot5;
								Xcor = stairslot5.transform.position.x;
								stairslot5SCR.zanyato = true;
								if(stairslot5SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 6){
							if(!stairslot6SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot6G;
								stairSCR_.stairslotT = stairslot6;
								Xcor = stairslot6.transform.position.x;
								stairslot6SCR.zanyato = true;
								if(stairslot6SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 7){
							if(!stairslot7SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot7G;
								stairSCR_.stairslotT = stairslot7;
								Xcor = stairslot7.transform.position.x;
								stairslot7SCR.zanyato = true;
								if(stairslot7SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 8){
							if(!stairslot8SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot8G;
								stairSCR_.stairslotT = stairslot8;
								Xcor = stairslot8.transform.position.x;
								stairslot8SCR.zanyato = true;
								if(stairslot8SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 9){
							if(!stairslot9SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot9G;
								stairSCR_.stairslotT = stairslot9;
								Xcor = stairslot9.transform.position.x;
								stairslot9SCR.zanyato = true;
								if(stairslot9SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}
						}
					}
					// The stair spawns 7.853 to the right of the claimed slot at y -2. For
					// example, a slot at x -4 gives x 3.853.
					GameObject stairG_ = (GameObject)Instantiate(stair, new Vector3(Xcor + 7.853f,-2, 0.0f), Quaternion.identity);
					stairG_.transform.position = new Vector3(Xcor + 7.853f,-2, 0);
					stairG_.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					stairs_w1 -= 1;
				}
				// Records that at least one pass ran this frame.
				whileisover = true;
				// Set on every wave 1 pass. The stall timer and the win check both require it, so
				// neither can fire before wave 1 has spawned anything.
				ENEMYCH.vipuskayte_bichka = true;
			}
			if(whileisover){
				// Rebuilds the A* pathfinding graph once per frame in which wave 1 spawned, after
				// every unit, gate and slot for that frame has been placed.
				AstarPath.active.Scan();
				whileisover = false;
			}
			// Stairs or tarans left with no free slot or gate keep this from passing, so the wave
			// stays on and the loop retries each frame.
			if(goblinsSW_w1 == 0 && goblinsAR_w1 == 0 && goblinsGR_w1 == 0 && orcs_w1 == 0 && stairs_w1 == 0 && tarans_w1 == 0){
				wave1 = false;
			}

		}

		//TIMERTO START WAVE2
		if(!wave1){
			// Once the timer has run out, wave2 is set true on every later frame. When wave 2 is
			// finished, its block below clears the flag again in the same frame, so the wave 3
			// check further down still sees it off.
			if(wave2TIME <= wave2TIMER){
				wave2 = true;
				
			}else{
				// One tick per frame while wave 1 is off and the delay has not been reached.
				wave2TIMER++;
			}
		}
		
		if(wave2){		// Друга ХВИЛЯ
			// Uses the same pass rules and cap test as wave 1, applied to the wave 2 counts.
			while ((goblinsSW_w2 > 0 || goblinsAR_w2 > 0 || goblinsGR_w2 > 0 || orcs_w2 > 0 ||  (stairs_w2 > 0 && (!stairslot1SCR.zanyato|| !stairslot2SCR.zanyato|| !stairslot3SCR.zanyato|| !stairslot4SCR.zanyato|| !stairslot5SCR.zanyato|| !stairslot6SCR.zanyato|| !stairslot7SCR.zanyato|| !stairslot8SCR.zanyato || !stairslot9SCR.zanyato|| !stairslot10SCR.zanyato))||((tarans_w2 > 0 && (!gate1SCR.zanyato || !gate2SCR.zanyato || !gate3SCR.zanyato))))&& ENEMYCH.Enemypopulation < ENEMYCH.maxENEMY_UNIT){
				if(!ENEMYCH.havagate){tarans_w2 = 0; stairs_w2 = 0;}
				// antistack carries over from wave 1. If 100 passes were already used, wave 2's
				// tarans are dropped on its first pass.
				if(antistack < 100){antistack+=1;}else{ tarans_w2 = 0; gate1SCR.zanyato = true; gate2SCR.zanyato = true; gate3SCR.zanyato = true;}
				if(goblinsSW_w2 > 0) {
					
					// Same spawn row as wave 1: x from -14 to 13, y -12.
					randomX = Random.Range(-14,14);  
					GameObject goblin_ = (GameObject)Instantiate(goblinSW, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					goblin_.transform.position = new Vector3(randomX,-12, 0);
					goblin_.SetActive (true);
					// Each spawned unit adds 1 to the shared population, which the loop's cap test
					// reads before the next pass.
					ENEMYCH.Enemypopulation += 1;
					goblinsSW_w2 -= 1;
				}
				if(goblinsAR_w2 > 0) {
					
					randomX = Random.Range(-14,14);  
					GameObject goblin_2 = (GameObject)Instantiate(goblinAR, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					goblin_2.transform.position = new Vector3(randomX,-12, 0);
					goblin_2.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					goblinsAR_w2 -= 1;
				}
				if(goblinsGR_w2 > 0) {
					
					randomX = Random.Range(-14,14);  
					GameObject goblin_3 = (GameObject)Instantiate(goblinGR, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					goblin_3.transform.position = new Vector3(randomX,-12, 0);
					goblin_3.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					goblinsGR_w2 -= 1;
				}
				if(orcs_w2 > 0) {
					
					randomX = Random.Range(-14,14);  
					GameObject orc_ = (GameObject)Instantiate(orc, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					orc_.transform.position = new Vector3(randomX,-12, 0);
					orc_.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					orcs_w2 -= 1;
				}
				//TARANS
				if(tarans_w2 > 0 && (!gate1SCR.zanyato || !gate2SCR.zanyato || !gate3SCR.zanyato)) {
					// Same gate choice as in wave 1: try the pick upward, wrap from gate 3 to
					// gates 1 and 2.
					randomSLOT = Random.Range(1,4); //1 - 3 avaliable
					if(randomSLOT == 1){
						if(!gate1SCR.zanyato){
							taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
							taranSCR_.gate = gate1;
							Xcor = gate1.transform.position.x;
							gate1SCR.zanyato = true;
						}else randomSLOT+=1;
						
					}
					if(randomSLOT == 2){
						if(!gate2SCR.zanyato){
							taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
							taranSCR_.gate = gate2;
							Xcor = gate2.transform.position.x;
							// Temporary 1.97 lowering for gate 2, undone after Instantiate below.
							taranSCR_.Yready -= 1.97f;
							taranSCR_.Ystair -= 1.97f;
							gate2SCR.zanyato = true;
						}else randomSLOT+=1;
						
					}
					if(randomSLOT == 3){
						if(!gate3SCR.zanyato){
							taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
							taranSCR_.gate = gate3;
							Xcor = gate3.transform.position.x;
							gate3SCR.zanyato = true;
						}else randomSLOT = 1; if (randomSLOT == 1){
							if(!gate1SCR.zanyato){
								taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
								taranSCR_.gate = gate1;
								Xcor = gate1.transform.position.x;
								gate1SCR.zanyato = true;
							}else randomSLOT+=1;
							
						}
						if(randomSLOT == 2){
							if(!gate2SCR.zanyato){
								taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
								taranSCR_.gate = gate2;
								Xcor = gate2.transform.position.x;
								taranSCR_.Yready -= 1.97f;
								taranSCR_.Ystair -= 1.97f;
								gate2SCR.zanyato = true;
							}
							
						}
					}
					// 5.867 to the right of the claimed gate, at y -7.
					GameObject taranO_ = (GameObject)Instantiate(taran, new Vector3(Xcor + 5.867f,-7.0f, 0.0f), Quaternion.identity);
					taranO_.transform.position = new Vector3(Xcor + 5.867f,-7, 0);
					taranO_.SetActive (true);
					taran_sc taranSCR = taranT.GetComponent<taran_sc>();
					// Restores taranT's values when gate 2 was the one claimed.
					if(randomSLOT == 2){
						taranSCR.Yready += 1.97f;
						taranSCR.Ystair += 1.97f;
					}
					ENEMYCH.Enemypopulation += 1;
					tarans_w2 -= 1;
				}
				//STAIRS
				if (stairs_w2 > 0 && (!stairslot1SCR.zanyato|| !stairslot2SCR.zanyato|| !stairslot3SCR.zanyato|| !stairslot4SCR.zanyato|| !stairslot5SCR.zanyato|| !stairslot6SCR.zanyato|| !stairslot7SCR.zanyato|| !stairslot8SCR.zanyato || !stairslot9SCR.zanyato|| !stairslot10SCR.zanyato)){
					// Same slot scan as in wave 1: upward from the pick, wrap after slot 10,
					// second pass through slot 9.
					randomSLOT = Random.Range(1,11); //1 - 10 avaliable
					if(randomSLOT == 1){
						if(!stairslot1SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot1G;
							stairSCR_.stairslotT = stairslot1;
							Xcor = stairslot1.transform.position.x;
							stairslot1SCR.zanyato = true;
							// The central flag on the slot's stair_slot_sc picks Ystair: -5.57 for
							// central slots, -3.6 otherwise.
							if(stairslot1SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 2){
						if(!stairslot2SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot2G;
							stairSCR_.stairslotT = stairslot2;
							Xcor = stairslot2.transform.position.x;
							stairslot2SCR.zanyato = true;
							if(stairslot2SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 3){
						if(!stairslot3SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot3G;
							stairSCR_.stairslotT = stairslot3;
							Xcor = stairslot3.transform.position.x;
							stairslot3SCR.zanyato = true;
							if(stairslot3SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 4){
						if(!stairslot4SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot4G;
							stairSCR_.stairslotT = stairslot4;
							Xcor = stairslot4.transform.position.x;
							stairslot4SCR.zanyato = true;
							if(stairslot4SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 5){
						if(!stairslot5SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot5G;
							stairSCR_.stairslotT = stairslot5;
							Xcor = stairslot5.transform.position.x;
							stairslot5SCR.zanyato = true;
							if(stairslot5SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 6){
						if(!stairslot6SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot6G;
							stairSCR_.stairslotT = stairslot6;
							Xcor = stairslot6.transform.position.x;
							stairslot6SCR.zanyato = true;
							if(stairslot6SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 7){
						if(!stairslot7SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot7G;
							stairSCR_.stairslotT = stairslot7;
							Xcor = stairslot7.transform.position.x;
							stairslot7SCR.zanyato = true;
							if(stairslot7SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 8){
						if(!stairslot8SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot8G;
							stairSCR_.stairslotT = stairslot8;
							Xcor = stairslot8.transform.position.x;
							stairslot8SCR.zanyato = true;
							if(stairslot8SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 9){
						if(!stairslot9SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot9G;
							stairSCR_.stairslotT = stairslot9;
							Xcor = stairslot9.transform.position.x;
							stairslot9SCR.zanyato = true;
							if(stairslot9SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 10){
						if(!stairslot10SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot10G;
							stairSCR_.stairslotT = stairslot10;
							Xcor = stairslot10.transform.position.x;
							stairslot10SCR.zanyato = true;
							if(stairslot10SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT = 1; if (randomSLOT == 1){
							if(!stairslot1SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot1G;
								stairSCR_.stairslotT = stairslot1;
								Xcor = stairslot1.transform.position.x;
								stairslot1SCR.zanyato = true;
								if(stairslot1SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 2){
							if(!stairslot2SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot2G;
								stairSCR_.stairslotT = stairslot2;
								Xcor = stairslot2.transform.position.x;
								stairslot2SCR.zanyato = true;
								if(stairslot2SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 3){
							if(!stairslot3SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot3G;
								stairSCR_.stairslotT = stairslot3;
								Xcor = stairslot3.transform.position.x;
								stairslot3SCR.zanyato = true;
								if(stairslot3SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 4){
							if(!stairslot4SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot4G;
								stairSCR_.stairslotT = stairslot4;
								Xcor = stairslot4.transform.position.x;
								stairslot4SCR.zanyato = true;
								if(stairslot4SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 5){
							if(!stairslot5SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot5G;
								stairSCR_.stairslotT = stairslot5;
								Xcor = stairslot5.transform.position.x;
								stairslot5SCR.zanyato = true;
								if(stairslot5SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 6){
							if(!stairslot6SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot6G;
								stairSCR_.stairslotT = stairslot6;
								Xcor = stairslot6.transform.position.x;
								stairslot6SCR.zanyato = true;
								if(stairslot6SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 7){
							if(!stairslot7SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot7G;
								stairSCR_.stairslotT = stairslot7;
								Xcor = stairslot7.transform.position.x;
								stairslot7SCR.zanyato = true;
								if(stairslot7SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 8){
							if(!stairslot8SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot8G;
								stairSCR_.stairslotT = stairslot8;
								Xcor = stairslot8.transform.position.x;
								stairslot8SCR.zanyato = true;
								if(stairslot8SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 9){
							if(!stairslot9SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot9G;
								stairSCR_.stairslotT = stairslot9;
								Xcor = stairslot9.transform.position.x;
								stairslot9SCR.zanyato = true;
								if(stairslot9SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}
						}
					}
					// 7.853 to the right of the claimed slot, at y -2.
					GameObject stairG_ = (GameObject)Instantiate(stair, new Vector3(Xcor + 7.853f,-2, 0.0f), Quaternion.identity);
					stairG_.transform.position = new Vector3(Xcor + 7.853f,-2, 0);
					stairG_.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					stairs_w2 -= 1;
				}
				// Marks that a wave 2 pass ran this frame.
				whileisover = true;
			}
			if(whileisover){
				// One graph rescan after all of this frame's wave 2 spawns.
				AstarPath.active.Scan();
				whileisover = false;
			}
			// Clearing wave2 here is what lets the wave 3 check below see wave 2 as off, even
			// though the timer above sets it again each frame.
			if(goblinsSW_w2 == 0 && goblinsAR_w2 == 0 && goblinsGR_w2 == 0 && orcs_w2 == 0 && stairs_w2 == 0 && tarans_w2 == 0){
				wave2 = false;
			}			
		}

		//TIMERTO START WAVE3
		if(!wave2 && !wave1 && wave2TIME <= wave2TIMER){
			// The wave 3 timer runs only once wave 2 has started and waves 1 and 2 are both
			// inactive, also counting frames.
			if(wave3TIME <= wave3TIMER){
				// Like wave2, this flag is set again every frame once the count is reached, and a
				// finished wave 3 clears it in its own block.
				wave3 = true;
				
			}else{
				// One tick per frame once wave 2 has started and both earlier waves are off.
				wave3TIMER++;
			}
		}

		if(wave3){		// Третя ХВИЛЯ
			// Same pass rules as waves 1 and 2, applied to the wave 3 counts.
			while ((goblinsSW_w3 > 0 || goblinsAR_w3 > 0 || goblinsGR_w3 > 0 || orcs_w3 > 0 ||  (stairs_w3 > 0 && (!stairslot1SCR.zanyato|| !stairslot2SCR.zanyato|| !stairslot3SCR.zanyato|| !stairslot4SCR.zanyato|| !stairslot5SCR.zanyato|| !stairslot6SCR.zanyato|| !stairslot7SCR.zanyato|| !stairslot8SCR.zanyato || !stairslot9SCR.zanyato|| !stairslot10SCR.zanyato))||((tarans_w3 > 0 && (!gate1SCR.zanyato || !gate2SCR.zanyato || !gate3SCR.zanyato))))&& ENEMYCH.Enemypopulation < ENEMYCH.maxENEMY_UNIT){
				if(!ENEMYCH.havagate){tarans_w3 = 0; stairs_w3 = 0;}
				// antistack still carries the passes from earlier waves, so after 100 total passes
				// wave 3's tarans are dropped here.
				if(antistack < 100){antistack+=1;}else{ tarans_w3 = 0; gate1SCR.zanyato = true; gate2SCR.zanyato = true; gate3SCR.zanyato = true;}
				if(goblinsSW_w3 > 0) {
					
					// Foot units again appear at a whole-number x from -14 to 13 and y -12.
					randomX = Random.Range(-14,14); 
					GameObject goblin_ = (GameObject)Instantiate(goblinSW, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					goblin_.transform.position = new Vector3(randomX,-12, 0);
					goblin_.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					goblinsSW_w3 -= 1;
				}
				if(goblinsAR_w3 > 0) {
					
					randomX = Random.Range(-14,14);
					GameObject goblin_2 = (GameObject)Instantiate(goblinAR, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					goblin_2.transform.position = new Vector3(randomX,-12, 0);
					goblin_2.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					goblinsAR_w3 -= 1;
				}
				if(goblinsGR_w3 > 0) {
					
					randomX = Random.Range(-14,14);  
					GameObject goblin_3 = (GameObject)Instantiate(goblinGR, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					goblin_3.transform.position = new Vector3(randomX,-12, 0);
					goblin_3.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					goblinsGR_w3 -= 1;
				}
				if(orcs_w3 > 0) {
					
					randomX = Random.Range(-14,14); 
					GameObject orc_ = (GameObject)Instantiate(orc, new Vector3(randomX,-12.0f, 0.0f), Quaternion.identity);
					orc_.transform.position = new Vector3(randomX,-12, 0);
					orc_.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					orcs_w3 -= 1;
				}
				//TARANS
				if(tarans_w3 > 0 && (!gate1SCR.zanyato || !gate2SCR.zanyato || !gate3SCR.zanyato)) {
					// Gate choice as in the earlier waves, with the same wrap from gate 3 back to
					// gates 1 and 2.
					randomSLOT = Random.Range(1,4); //1 - 3 avaliable
					if(randomSLOT == 1){
						if(!gate1SCR.zanyato){
							taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
							taranSCR_.gate = gate1;
							Xcor = gate1.transform.position.x;
							gate1SCR.zanyato = true;
						}else randomSLOT+=1;
						
					}
					if(randomSLOT == 2){
						if(!gate2SCR.zanyato){
							taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
							taranSCR_.gate = gate2;
							Xcor = gate2.transform.position.x;
							// Temporary 1.97 lowering for gate 2, restored after the spawn.
							taranSCR_.Yready -= 1.97f;
							taranSCR_.Ystair -= 1.97f;
							gate2SCR.zanyato = true;
						}else randomSLOT+=1;
						
					}
					if(randomSLOT == 3){
						if(!gate3SCR.zanyato){
							taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
							taranSCR_.gate = gate3;
							Xcor = gate3.transform.position.x;
							gate3SCR.zanyato = true;
						}else randomSLOT = 1; if (randomSLOT == 1){
							if(!gate1SCR.zanyato){
								taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
								taranSCR_.gate = gate1;
								Xcor = gate1.transform.position.x;
								gate1SCR.zanyato = true;
							}else randomSLOT+=1;
							
						}
						if(randomSLOT == 2){
							if(!gate2SCR.zanyato){
								taran_sc taranSCR_ = taranT.GetComponent<taran_sc>();
								taranSCR_.gate = gate2;
								Xcor = gate2.transform.position.x;
								taranSCR_.Yready -= 1.97f;
								taranSCR_.Ystair -= 1.97f;
								gate2SCR.zanyato = true;
							}
							
						}
					}
					// 5.867 to the right of the claimed gate, at y -7.
					GameObject taranO_ = (GameObject)Instantiate(taran, new Vector3(Xcor + 5.867f,-7.0f, 0.0f), Quaternion.identity);
					taranO_.transform.position = new Vector3(Xcor + 5.867f,-7, 0);
					taranO_.SetActive (true);
					taran_sc taranSCR = taranT.GetComponent<taran_sc>();
					if(randomSLOT == 2){
						taranSCR.Yready += 1.97f;
						taranSCR.Ystair += 1.97f;
					}
					ENEMYCH.Enemypopulation += 1;
					tarans_w3 -= 1;
				}
				//STAIRS
				if (stairs_w3 > 0 && (!stairslot1SCR.zanyato|| !stairslot2SCR.zanyato|| !stairslot3SCR.zanyato|| !stairslot4SCR.zanyato|| !stairslot5SCR.zanyato|| !stairslot6SCR.zanyato|| !stairslot7SCR.zanyato|| !stairslot8SCR.zanyato || !stairslot9SCR.zanyato|| !stairslot10SCR.zanyato)){
					// Slot scan as in the earlier waves: upward, wrap after 10, second pass up to
					// 9.
					randomSLOT = Random.Range(1,11); //1 - 10 avaliable
					if(randomSLOT == 1){
						if(!stairslot1SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot1G;
							stairSCR_.stairslotT = stairslot1;
							Xcor = stairslot1.transform.position.x;
							stairslot1SCR.zanyato = true;
							if(stairslot1SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 2){
						if(!stairslot2SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot2G;
							stairSCR_.stairslotT = stairslot2;
							Xcor = stairslot2.transform.position.x;
							stairslot2SCR.zanyato = true;
							if(stairslot2SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 3){
						if(!stairslot3SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot3G;
							stairSCR_.stairslotT = stairslot3;
							Xcor = stairslot3.transform.position.x;
							stairslot3SCR.zanyato = true;
							if(stairslot3SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 4){
						if(!stairslot4SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot4G;
							stairSCR_.stairslotT = stairslot4;
							Xcor = stairslot4.transform.position.x;
							stairslot4SCR.zanyato = true;
							if(stairslot4SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 5){
						if(!stairslot5SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot5G;
							stairSCR_.stairslotT = stairslot5;
							Xcor = stairslot5.transform.position.x;
							stairslot5SCR.zanyato = true;
							if(stairslot5SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 6){
						if(!stairslot6SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot6G;
							stairSCR_.stairslotT = stairslot6;
							Xcor = stairslot6.transform.position.x;
							stairslot6SCR.zanyato = true;
							if(stairslot6SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 7){
						if(!stairslot7SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot7G;
							stairSCR_.stairslotT = stairslot7;
							Xcor = stairslot7.transform.position.x;
							stairslot7SCR.zanyato = true;
							if(stairslot7SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 8){
						if(!stairslot8SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot8G;
							stairSCR_.stairslotT = stairslot8;
							Xcor = stairslot8.transform.position.x;
							stairslot8SCR.zanyato = true;
							if(stairslot8SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 9){
						if(!stairslot9SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot9G;
							stairSCR_.stairslotT = stairslot9;
							Xcor = stairslot9.transform.position.x;
							stairslot9SCR.zanyato = true;
							if(stairslot9SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT+=1;
					}
					if(randomSLOT == 10){
						if(!stairslot10SCR.zanyato){
							stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
							stairSCR_.stairslot = stairslot10G;
							stairSCR_.stairslotT = stairslot10;
							Xcor = stairslot10.transform.position.x;
							stairslot10SCR.zanyato = true;
							if(stairslot10SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
						}else randomSLOT = 1; if (randomSLOT == 1){
							if(!stairslot1SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot1G;
								stairSCR_.stairslotT = stairslot1;
								Xcor = stairslot1.transform.position.x;
								stairslot1SCR.zanyato = true;
								if(stairslot1SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 2){
							if(!stairslot2SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot2G;
								stairSCR_.stairslotT = stairslot2;
								Xcor = stairslot2.transform.position.x;
								stairslot2SCR.zanyato = true;
								if(stairslot2SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 3){
							if(!stairslot3SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot3G;
								stairSCR_.stairslotT = stairslot3;
								Xcor = stairslot3.transform.position.x;
								stairslot3SCR.zanyato = true;
								if(stairslot3SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 4){
							if(!stairslot4SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot4G;
								stairSCR_.stairslotT = stairslot4;
								Xcor = stairslot4.transform.position.x;
								stairslot4SCR.zanyato = true;
								if(stairslot4SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 5){
							if(!stairslot5SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot5G;
								stairSCR_.stairslotT = stairslot5;
								Xcor = stairslot5.transform.position.x;
								stairslot5SCR.zanyato = true;
								if(stairslot5SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 6){
							if(!stairslot6SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot6G;
								stairSCR_.stairslotT = stairslot6;
								Xcor = stairslot6.transform.position.x;
								stairslot6SCR.zanyato = true;
								if(stairslot6SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 7){
							if(!stairslot7SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot7G;
								stairSCR_.stairslotT = stairslot7;
								Xcor = stairslot7.transform.position.x;
								stairslot7SCR.zanyato = true;
								if(stairslot7SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 8){
							if(!stairslot8SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot8G;
								stairSCR_.stairslotT = stairslot8;
								Xcor = stairslot8.transform.position.x;
								stairslot8SCR.zanyato = true;
								if(stairslot8SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}else randomSLOT+=1;
						}
						if(randomSLOT == 9){
							if(!stairslot9SCR.zanyato){
								stair_scr stairSCR_ = stairT.GetComponent<stair_scr>();
								stairSCR_.stairslot = stairslot9G;
								stairSCR_.stairslotT = stairslot9;
								Xcor = stairslot9.transform.position.x;
								stairslot9SCR.zanyato = true;
								if(stairslot9SCR.central){stairSCR_.Ystair = -5.57f;}else{stairSCR_.Ystair = -3.6f;}
							}
						}
					}
					// 7.853 to the right of the claimed slot, at y -2.
					GameObject stairG_ = (GameObject)Instantiate(stair, new Vector3(Xcor + 7.853f,-2, 0.0f), Quaternion.identity);
					stairG_.transform.position = new Vector3(Xcor + 7.853f,-2, 0);
					stairG_.SetActive (true);
					ENEMYCH.Enemypopulation += 1;
					stairs_w3 -= 1;
				}
				whileisover = true;
			}
			if(whileisover){
				// One graph rescan after this frame's wave 3 spawns.
				AstarPath.active.Scan();
				whileisover = false;
			}
			// The same stuck-stairs-or-tarans rule applies: wave 3 stays on while any count is
			// above 0.
			if(goblinsSW_w3 == 0 && goblinsAR_w3 == 0 && goblinsGR_w3 == 0 && orcs_w3 == 0 && stairs_w3 == 0 && tarans_w3 == 0){
				wave3 = false;
			}

		}

		
		// Starts the stall count on the first frame that all 18 counts are 0, provided wave 1 has
		// spawned. wave_stak_TIME is never reset here, so the count starts only once.
		if(wave_stak_TIME == 0 && (goblinsSW_w3 + goblinsAR_w3 + goblinsGR_w3 + orcs_w3 + stairs_w3 + tarans_w3 + goblinsSW_w2 + goblinsAR_w2 + goblinsGR_w2 + orcs_w2 + stairs_w2 + tarans_w2 + goblinsSW_w1 + goblinsAR_w1 + goblinsGR_w1 + orcs_w1 + stairs_w1 + tarans_w1) == 0 && ENEMYCH.vipuskayte_bichka){
			wave_stak_TIME++;
		}
		// Counts frames up to wave_stak_TIMER, then activates dontstaker every frame. The first
		// frame adds 2, here and above. With a limit of 600 the marker appears on the 600th frame,
		// and with a limit of 1 or less it appears in the first frame.
		if(wave_stak_TIME > 0){
			if(wave_stak_TIME < wave_stak_TIMER){
				wave_stak_TIME++;
			}else{dontstaker.SetActive(true);}
		}
		//WINCHEK 
		
		if((goblinsSW_w3 + goblinsAR_w3 + goblinsGR_w3 + orcs_w3 + stairs_w3 + tarans_w3 + goblinsSW_w2 + goblinsAR_w2 + goblinsGR_w2 + orcs_w2 + stairs_w2 + tarans_w2 + goblinsSW_w1 + goblinsAR_w1 + goblinsGR_w1 + orcs_w1 + stairs_w1 + tarans_w1) == 0 && ENEMYCH.vipuskayte_bichka && ENEMYCH.Enemypopulation == 0){ENEMYCH.WIN = true;
			// If ME is the object carrying this component, deactivating it stops Update, so the
			// win is applied only once.
			ME.SetActive(false);ENEMYCH.Nakapl = false;
		}
	}
}
