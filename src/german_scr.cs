/*
 * Runs a reaction round against four gerpoint targets (head, body, left and right). Once
 * readygo_sc signals GO, awsomepos counts frames. Each frame carries a small chance, which grows
 * with awsomepos, of starting an attack on a random target, and the attack animation gets faster
 * over time. When any target reports lose, the round ends. The code then picks a bonus code, shows
 * the reward picture, and writes the code plus awsomepos/300 to the PlayerControl on nominant. A
 * reset clears the targets and the counter.
 */
using UnityEngine;
using UnityEngine.UI ; 

public class german_scr : MonoBehaviour {
	public GameObject hedtarG;
	public GameObject bodytarG;
	public GameObject lefttarG;
	public GameObject righttarG;

	public Transform hedtar;
	public Transform bodytar;
	public Transform lefttar;
	public Transform righttar;
	public int rnd ; 
	public int Trnd =0;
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
	public GameObject nagradepic;
	public Transform Tnagrade;

	// Use this for initialization
	void Start () {
		nagradeT=nagrade.GetComponent<Text> ();

	}
	
	// Update is called once per frame
	void Update () {

		readygo_sc Creadygo = redygo.GetComponent<readygo_sc>();

		if (Creadygo.GO == true){
			DOIT=true ; 
			awsometrG.SetActive(true);
			AWSOMETR_SCR CawsometrREPOS = awsometr.GetComponent<AWSOMETR_SCR>();
			// The meter runs at a fixed half speed for the whole round.
			CawsometrREPOS.animspeed=0.5f;
			
		}


		// Reset clears lose and ATTACK on all four targets and zeroes the frame counter, so the
		// next round starts slow.
		if (Creadygo.closethisbuullshit == true){

			sqtrener_sc Cneminant = neminant.GetComponent<sqtrener_sc>();
			gerpoint Cher = hedtar.GetComponent<gerpoint>();
			gerpoint Cbod = bodytar.GetComponent<gerpoint>();
			gerpoint Clef = lefttar.GetComponent<gerpoint>();
			gerpoint Cri = righttar.GetComponent<gerpoint>();

			Cher.lose= false ;
			Cbod.lose= false ;
			Clef.lose= false ;
			Cri.lose= false ;
			nagradepic.SetActive(false);
			Cher.ATTACK=false ;
			Cbod.ATTACK=false ;
			Clef.ATTACK=false ;
			Cri.ATTACK=false ;
			awsomepos=0 ; 
			nagrade.SetActive(false);

			Cneminant.point =false ; 
		}


		if (DOIT==true) {
		// The score is the number of frames survived.
		awsomepos++;
		gerpoint Cher = hedtar.GetComponent<gerpoint>();
		gerpoint Cbod = bodytar.GetComponent<gerpoint>();
		gerpoint Clef = lefttar.GetComponent<gerpoint>();
		gerpoint Cri = righttar.GetComponent<gerpoint>();

			// Only values 1 to 4 start an attack, so the per-frame chance is 4 out of (999 -
			// awsomepos). At awsomepos 1 that is 4/998, about 0.4%. At awsomepos 500 it is 4/499,
			// about 0.8%.
			Trnd=Random.Range(1,1000-awsomepos);
			if (Trnd<5){	
			// Picks one of the four targets, and the exclusive max keeps the result in 1..4.
			rnd = Random.Range (1,5);
			switch (rnd){
			case 1:
					// The attack animation speeds up over time: speed 1.2 at frame 100 and 2 at
					// frame 500.
					Cher.animspeed=1+awsomepos/500f;
					Cher.ATTACK=true ;
					break;
			case 2:
					Cbod.animspeed=1+awsomepos/500f;
					Cbod.ATTACK=true ;
					break;
			case 3:
					Clef.animspeed=1+awsomepos/500f;
					Clef.ATTACK=true ;
					break;
			case 4:
					Cri.animspeed=1+awsomepos/500f;
					Cri.ATTACK=true ;
					break;
				}
			}
			if (Cher.lose == true || Cbod.lose == true || Clef.lose == true || Cri.lose == true){
				DOIT = false;
				END = true;	
				// Codes that share a picture are folded to one value: 2 and 3 become 1, 5 and 8
				// become 4, 7 becomes 6, 9 becomes 10, 13 and 16 become 11, and 14 becomes 12.
				random = Random.Range (1,17);
				AWSOMETR_SCR CawsometrREPOS = awsometr.GetComponent<AWSOMETR_SCR>();
				CawsometrREPOS.animspeed = 0;
				nagrade.SetActive(true);
				PlayerControl CnominantTAR = nominant.GetComponent<PlayerControl>();
				nagradepic.SetActive(true);
				Animator ANNImatior = nagradepic.GetComponent<Animator>();
				ANNImatior.SetBool("inviz",true);
				switch (random){
				case 1:
					ANNImatior.SetBool("strup",true);
					break;
				case 2:
					ANNImatior.SetBool("strup",true);
					random =1;
					break;
				case 3:
					ANNImatior.SetBool("strup",true);
					random =1;
					break;
				case 4:
					ANNImatior.SetBool("agiup",true);
					break;
				case 5:
					ANNImatior.SetBool("agiup",true);
					random =4;
					break;
				case 6:
					ANNImatior.SetBool("powpowup",true);
					break;
				case 7:
					ANNImatior.SetBool("powpowup",true);
					random =6;
					break;
				case 8:
					ANNImatior.SetBool("agiup",true);
					random =4;
					break;
				case 9:
					ANNImatior.SetBool("attspeedup",true);
					random =10;
					break;
				case 10:
					ANNImatior.SetBool("attspeedup",true);
					break;
				case 11:
					ANNImatior.SetBool("attup",true);
					break;
				case 12:
					ANNImatior.SetBool("critup",true);
					break;
				case 13:
					ANNImatior.SetBool("attup",true);
					random =11;
					break;
				case 14:
					ANNImatior.SetBool("critup",true);
					random =12;
					break;
				case 15:
					ANNImatior.SetBool("sqask3up",true);
					break;
				case 16:
					ANNImatior.SetBool("attup",true);
					random =11;
					break;
				}

				closegamescript ClosNAG = Tnagrade.GetComponent<closegamescript>();
				ClosNAG.closed =true ; 
				
				CnominantTAR.adishinBON=random;
				// Integer division, so fewer than 300 frames gives 0.
				CnominantTAR.adishinBONX=awsomepos/300;
				DOIT = false;
				// The stored multiplier is shown; 650 frames shows "X2".
				nagradeT.text= "X"+CnominantTAR.adishinBONX;
				
			}
		}
	}
}
