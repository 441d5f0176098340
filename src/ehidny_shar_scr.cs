/*
 * Runs a timed matching round frame by frame. A readygo_sc component on redygo starts or resets
 * the round. While the round is active, a countdown rolls a number from 1 to 20. The roll is shown
 * through flags on GG's Animator and written to five mag_symbol_scr components, which report back
 * through chek, num and lose. A checked match raises the level awsomepos, and a missed match or
 * any symbol's lose ends the round. At the end the code picks a bonus code, shows the reward
 * picture and a multiplier label, and writes both values to the PlayerControl on nominant.
 */
using UnityEngine;
using UnityEngine.UI ; 


public class ehidny_shar_scr : MonoBehaviour {
	public GameObject G1;
	public GameObject G2;
	public GameObject G3;
	public GameObject G4;
	public GameObject G5;
	public GameObject GG;
	public Transform T1;
	public Transform T2;
	public Transform T3;
	public Transform T4;
	public Transform T5;
	public Transform TT;
	public int rnd ; 
	/// <summary>
	/// Frames left before the next roll. Each roll resets it to 100 minus 5 per level.
	/// </summary>
	public int Trnd =100 ; 
	public float animspeed ; 
	public bool DOIT =false ; 
	public bool END =false ; 
	public GameObject nagrade; 
	private Text nagradeT;
	public Transform redygo;
	public GameObject awsometrG;
	public Transform awsometr;
	public int awsomepos;
	public Transform nominant;
	public Transform neminant;
	public int random;
	public int chekmetr;
	public GameObject nagradepic;
	public Transform Tnagrade;
	/// <summary>
	/// Set when the latest roll equals some symbol's num. The next roll then decides between a
	/// level-up and a loss.
	/// </summary>
	public bool moment_isini=false ; 
	public bool moment_isini_lose=false ; 
	/// <summary>
	/// Meter movement still owed. Each level-up adds 100 and the active branch drains 2 per frame,
	/// so one level moves the meter for 50 frames.
	/// </summary>
	public float awsomeREPOS;

	public AudioSource audi;
	// Use this for initialization
	void Start () {
		// The Text is cached once because it is rewritten with the multiplier when a round ends.
		nagradeT=nagrade.GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {

		readygo_sc Creadygo = redygo.GetComponent<readygo_sc>();

		// While GO stays true, this re-arms the round every frame with the meter shown but held
		// still.
		if (Creadygo.GO == true){
			DOIT=true ; 
			awsometrG.SetActive(true);
			AWSOMETR_SCR CawsometrREPOS = awsometr.GetComponent<AWSOMETR_SCR>();
			GG.SetActive(true);
			CawsometrREPOS.animspeed=0;

		}


		// Reset clears the five symbols' lose, chek and num and drops both match flags and the
		// level. It also hides GG, the reward and G2 to G5, so the next start begins from level 0.
		if (Creadygo.closethisbuullshit == true){
			closegamescript ClosNAG = Tnagrade.GetComponent<closegamescript>();
			ClosNAG.closed =false ; 

				sqtrener_sc Cneminant = neminant.GetComponent<sqtrener_sc>();
				mag_symbol_scr CT1 = T1.GetComponent<mag_symbol_scr>();
				mag_symbol_scr CT2 = T2.GetComponent<mag_symbol_scr>();
				mag_symbol_scr CT3 = T3.GetComponent<mag_symbol_scr>();
				mag_symbol_scr CT4 = T4.GetComponent<mag_symbol_scr>();
				mag_symbol_scr CT5 = T5.GetComponent<mag_symbol_scr>();
				moment_isini=false ; 
				moment_isini_lose=false;
				END=false ; 
				DOIT=false ; 
				CT1.lose=false ; 
				CT2.lose=false ; 
				CT3.lose=false ; 
				CT4.lose=false ; 
				CT5.lose=false ; 
				CT1.chek=false  ; 
				CT2.chek=false  ; 
				CT3.chek=false  ; 
				CT4.chek=false  ; 
				CT5.chek=false  ; 
				CT1.num=0 ; 
				CT2.num=0 ; 
				CT3.num=0 ; 
				CT4.num=0 ; 
				CT5.num=0 ; 
				GG.SetActive(false);
				nagradepic.SetActive(false);
				G2.SetActive(false);
				G3.SetActive(false);
				G4.SetActive(false);
				G5.SetActive(false);
				awsomepos=0 ; 
		nagrade.SetActive(false);
	
				Cneminant.point =false ; 
		}


		if (DOIT==true) {


			AWSOMETR_SCR CawsometrREPOS = awsometr.GetComponent<AWSOMETR_SCR>();
			if (awsomeREPOS>0){
				CawsometrREPOS.animspeed=2;
				awsomeREPOS=awsomeREPOS-2;
			} else {
				CawsometrREPOS.animspeed=0;
			}


			mag_symbol_scr CT1 = T1.GetComponent<mag_symbol_scr>();
			mag_symbol_scr CT2 = T2.GetComponent<mag_symbol_scr>();
			mag_symbol_scr CT3 = T3.GetComponent<mag_symbol_scr>();
			mag_symbol_scr CT4 = T4.GetComponent<mag_symbol_scr>();
			mag_symbol_scr CT5 = T5.GetComponent<mag_symbol_scr>();
			Trnd-- ;
			// A check on any symbol skips the rest of the countdown, so the match is resolved this
			// frame.
			if (CT1.chek ==true || CT2.chek ==true || CT3.chek ==true || CT4.chek ==true || CT5.chek ==true){
				Trnd=0;
			}
			if (Trnd<=0){

			Animator ANIM = GG.GetComponent<Animator>();
				// Only a roll that matched is resolved here. If no symbol checked it, the round is
				// lost. Otherwise the checks and nums are cleared and the level goes up.
				if (moment_isini ==true){
				if (CT1.chek==false && CT2.chek==false && CT3.chek==false && CT4.chek==false && CT5.chek==false){
					moment_isini_lose=true;
				} else {
					CT1.chek=false ; 
					CT2.chek=false ; 
					CT3.chek=false ; 
					CT4.chek=false ; 
					CT5.chek=false ; 
					CT1.num = 0; 
					CT2.num = 0; 
					CT3.num = 0; 
					CT4.num = 0; 
					CT5.num = 0; 
					awsomepos++;
					// Levels 1 to 4 reveal G2 to G5 in turn. Higher levels reveal nothing more.
					switch (awsomepos){
					case 1:
							G2.SetActive(true);
							break;
					case 2:
							G3.SetActive(true);
							break;
					case 3:
							G4.SetActive(true);
							break;
					case 4:
							G5.SetActive(true);
							break;
					}
					awsomeREPOS=awsomeREPOS+100;
					moment_isini=false;
				}
			}
			
			// All twenty flags are cleared first, so only the new roll's flag ends up true.
			ANIM.SetBool ("1",false);
			ANIM.SetBool ("2",false);
			ANIM.SetBool ("3",false);
			ANIM.SetBool ("4",false);
			ANIM.SetBool ("5",false);
			ANIM.SetBool ("6",false);
			ANIM.SetBool ("7",false);
			ANIM.SetBool ("8",false);
			ANIM.SetBool ("9",false);
			ANIM.SetBool ("10",false);
			ANIM.SetBool ("11",false);
			ANIM.SetBool ("12",false);
			ANIM.SetBool ("13",false);
			ANIM.SetBool ("14",false);
			ANIM.SetBool ("15",false);
			ANIM.SetBool ("16",false);
			ANIM.SetBool ("17",false);
			ANIM.SetBool ("18",false);
			ANIM.SetBool ("19",false);
			ANIM.SetBool ("20",false);
				
			// The upper bound is exclusive, so rnd lies in 1..20, one value per Animator flag.
			rnd = Random.Range (1,21);
			CT1.realnum=rnd ; 
			CT2.realnum=rnd ; 
			CT3.realnum=rnd ; 
			CT4.realnum=rnd ; 
			CT5.realnum=rnd ; 
			// A num of 0, as left by the resets, can never match because rnd is at least 1.
			if (CT1.num==rnd || CT2.num==rnd || CT3.num==rnd || CT4.num==rnd || CT5.num==rnd){
				moment_isini =true;
			}
			audi.enabled = false;
			audi.enabled = true;
			switch (rnd){
			case 1: 
				ANIM.SetBool ("1",true);
				break;
			case 2: 
				ANIM.SetBool ("2",true);
				break;
			case 3: 
				ANIM.SetBool ("3",true);
				break;
			case 4: 
				ANIM.SetBool ("4",true);
				break;
			case 5: 
				ANIM.SetBool ("5",true);
				break;
			case 6: 
				ANIM.SetBool ("6",true);
				break;
			case 7: 
				ANIM.SetBool ("7",true);
				break;
			case 8: 
				ANIM.SetBool ("8",true);
				break;
			case 9: 
				ANIM.SetBool ("9",true);
				break;
			case 10: 
				ANIM.SetBool ("10",true);
				break;
			case 11: 
				ANIM.SetBool ("11",true);
				break;
			case 12: 
				ANIM.SetBool ("12",true);
				break;
			case 13: 
				ANIM.SetBool ("13",true);
				break;
			case 14: 
				ANIM.SetBool ("14",true);
				break;
			case 15: 
				ANIM.SetBool ("15",true);
				break;
			case 16: 
				ANIM.SetBool ("16",true);
				break;
			case 17: 
				ANIM.SetBool ("17",true);
				break;
			case 18: 
				ANIM.SetBool ("18",true);
				break;
			case 19: 
				ANIM.SetBool ("19",true);
				break;
			case 20: 
				ANIM.SetBool ("20",true);
				break;
			}

			// Each level shortens the wait by 5 frames: level 0 waits 100 frames and level 4 waits
			// 80.
			Trnd=100-((awsomepos*5));
			}


			// Loss comes either from a symbol's own lose flag or from a matched roll that no
			// symbol checked.
			if (CT1.lose == true || CT2.lose == true || CT3.lose == true || CT4.lose == true || CT5.lose == true|| moment_isini_lose == true){
				DOIT = false;
				END = true;	
				// Picks a code from 1 to 16. Codes that share a picture are folded to one value: 1
				// and 2 become 3, 4 and 12 become 13, 5 becomes 6, 7 becomes 8, and 9 becomes 11.
				// The stored code therefore depends only on the flag that was set.
				random = Random.Range (1,17);
				CawsometrREPOS.animspeed = 0;
				nagrade.SetActive(true);
				PlayerControl CnominantTAR = nominant.GetComponent<PlayerControl>();
				nagradepic.SetActive(true);
				Animator ANNImatior = nagradepic.GetComponent<Animator>();
				ANNImatior.SetBool("inviz",true);
				switch (random){
				case 1:
					ANNImatior.SetBool("intlup",true);
					random =3;
					break;
				case 2:
					ANNImatior.SetBool("intlup",true);
					random =3;
					break;
				case 3:
					ANNImatior.SetBool("intlup",true);
					break;
				case 4:
					ANNImatior.SetBool("mpup",true);
					random =13;
					break;
				case 5:
					ANNImatior.SetBool("powpowup",true);
					random =6;
					break;
				case 6:
					ANNImatior.SetBool("powpowup",true);
					random =6;
					break;
				case 7:
					ANNImatior.SetBool("mpregup",true);
					random =8;
					break;
				case 8:
					ANNImatior.SetBool("mpregup",true);
					random =8;
					break;
				case 9:
					ANNImatior.SetBool("attup",true);
					random =11;
					break;
				case 10:
					ANNImatior.SetBool("attspeedup",true);
					random =10;
					break;
				case 11:
					ANNImatior.SetBool("attup",true);
					break;
				case 12:
					ANNImatior.SetBool("mpup",true);
					random =13;
					break;
				case 13:
					ANNImatior.SetBool("mpup",true);
					break;
				case 14:
					ANNImatior.SetBool("wizsk2up",true);
					break;
				case 15:
					ANNImatior.SetBool("wizsk3up",true);
					break;
				case 16:
					ANNImatior.SetBool("rangeup",true);
					break;
				}
				closegamescript ClosNAG = Tnagrade.GetComponent<closegamescript>();
				ClosNAG.closed =true ; 

				CnominantTAR.adishinBON=random;
				CnominantTAR.adishinBONX=awsomepos;
				DOIT = false;
				// awsomepos*100 is an integer before the division by 100f, so level 3 shows "X3".
				nagradeT.text= "X"+awsomepos*100/100f;
			
			}
		}
	}
}
