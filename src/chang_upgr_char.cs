/*
 * Drives one upgrade card for the hero under the Joy on target. When the hero has a point and the
 * card's mypoint latch is armed, Update rolls a code from 1 to 16, stores it in the hero's charpos
 * slot chosen by num and lights the matching animator flag; otherwise it shows the code already in
 * that slot. click adds the shown code's bonus to the hero's PlayerControl, writes the code into
 * the first empty slot1–slot10, spends the point and re-arms every card. Codes 14–16 depend on the
 * hero's class_name.
 */
using UnityEngine;

public class chang_upgr_char : MonoBehaviour {

	/// <summary>
	/// Set when a point is latched; Update rolls while it is set and clears it once the num slot
	/// holds the roll.
	/// </summary>
	public bool havapoint;
	/// <summary>
	/// Carries the Joy whose target is the hero; it is read on every use, so retargeting the Joy
	/// switches the hero.
	/// </summary>
	public Transform target;
	public Transform netarget;
	/// <summary>
	/// Hero class_name, copied each frame. Only archer, medic, wizard and squaier get a flag or
	/// bonus for codes 14–16; other classes get none.
	/// </summary>
	public string gg;
	/// <summary>
	/// Last roll, 1–16, or 0 before any roll; kept as the fallback for pos.
	/// </summary>
	public int random;
	/// <summary>
	/// Code shown by Update and applied by click: 0 empty, 1–13 fixed stats, 14–16 by class.
	/// </summary>
	public int pos;
	/// <summary>
	/// Latch: true lets the next point start a roll. Update clears it when latching; click re-arms
	/// all cards once a point is spent.
	/// </summary>
	public bool mypoint = true;
	public int havepointaimer;
	/// <summary>
	/// Selects charpos1, charpos2 or charpos3. Any other value writes no slot, leaves havapoint set
	/// and rerolls the card every frame.
	/// </summary>
	public int num = 1;
	// Every flag that the card's animator shows.
	static string[] flags = { "empty", "strup", "hpup", "intlup", "agiup", "walkspeedup", "powpowup", "hpregup", "mpregup", "armup", "attspeedup",
		"attup", "critup", "mpup", "archsk3up", "medsk2up", "wizsk2up", "sqask2up", "bullup", "wizsk3up", "sqask3up", "rangeup" };

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Looked up every frame, so target needs a Joy and joy.target a PlayerControl whenever the
		// card is active, or Update throws before touching the flags.
		Animator anim = this.GetComponent<Animator>();
		Joy joy = target.GetComponent<Joy>();
		netarget = joy.target;
		PlayerControl control = netarget.GetComponent<PlayerControl>();
		gg = control.class_name;

		if (pos == 0 && random != 0) {
			pos = random;
		}

		// Only a frame with a point and an armed latch starts a roll, so an unspent point does not
		// reroll the card on later frames.
		if (control.point && mypoint) {
			mypoint = false;
			havapoint = true;
		}




		// The flags are cleared before this frame's one is set, so a new roll or another hero's card
		// does not keep the old icon lit.
		foreach (string flag in flags) {
			anim.SetBool (flag, false);
		}
		if (havapoint) {
			// The int overload of Random.Range excludes the maximum, so codes run 1–16; writing
			// the hero first lets the check below see it.
			random = Random.Range (1, 17);
			switch (num) {
			case 1 :
				control.charpos1 = random;
				break;
			case 2 :
				control.charpos2 = random;
				break;
			case 3 :
				control.charpos3 = random;
				break;
			}

			// Codes 1–13 map straight onto flags and 14–16 choose by class. Example: 15 for a
			// medic lights critup, the flag of code 12, matching click's attR +4.
			switch (random) {
			case 1:
				anim.SetBool ("strup", true);
				break;
			case 2:
				anim.SetBool ("hpup", true);
				break;
			case 3:
				anim.SetBool ("intlup", true);
				break;
			case 4:
				anim.SetBool ("agiup", true);
				break;
			case 5:
				anim.SetBool ("walkspeedup", true);
				break;
			case 6:
				anim.SetBool ("powpowup", true);
				break;
			case 7:
				anim.SetBool ("hpregup", true);
				break;
			case 8:
				anim.SetBool ("mpregup", true);
				break;
			case 9:
				anim.SetBool ("armup", true);
				break;
			case 10:
				anim.SetBool ("attspeedup", true);
				break;
			case 11:
				anim.SetBool ("attup", true);
				break;
			case 12:
				anim.SetBool ("critup", true);
				break;
			case 13:
				anim.SetBool ("mpup", true);
				break;
			case 14:
				switch (gg) {
				case "archer":
					anim.SetBool ("archsk3up", true);
					break;
					
				case "medic":
					anim.SetBool ("medsk2up", true);
					break;
					
				case "wizard":
					anim.SetBool ("wizsk2up", true);
					break;
					
				case "squaier":
					anim.SetBool ("sqask2up", true);
					break;
				}
				
				
				
				break;
			case 15:
				switch (gg) {
				case "archer":
					anim.SetBool ("bullup", true);
					break;
					
				case "medic":
					anim.SetBool ("critup", true);
					break;
					
				case "wizard":
					anim.SetBool ("wizsk3up", true);
					break;
					
				case "squaier":
					anim.SetBool ("sqask3up", true);
					break;
				}
				
				
				
				break;
			case 16:
				switch (gg) {
				case "archer":
					anim.SetBool ("rangeup", true);
					break;
					
				case "medic":
					anim.SetBool ("critup", true);
					break;
					
				case "wizard":
					anim.SetBool ("rangeup", true);
					break;
					
				case "squaier":
					anim.SetBool ("hpup", true);
					break;
				}
				
				
				
				break;
				
			}

			// Every roll is at least 1, so the slot just written is non-zero and havapoint clears
			// in the same frame; the block below then shows the stored code.
			switch (num) {
			case 1 :
				if (control.charpos1 != 0) {
					havapoint = false;
				}
				break;
			case 2 :
				if (control.charpos2 != 0) {
					havapoint = false;
				}
				break;
			case 3 :
				if (control.charpos3 != 0) {
					havapoint = false;
				}
				break;
			}
		}

		if (havapoint == false) {
			switch (num) {
			case 1 :
				pos = control.charpos1;
				break;
			case 2 :
				pos = control.charpos2;
				break;
			case 3 :
				pos = control.charpos3;
				break;
			}




			// A zero slot after an earlier roll falls back to that roll: charpos1 = 0 and random =
			// 7 give pos 7 and the hpregup flag. Only with random still 0 does the card show
			// empty.
			if (pos == 0 && random != 0) {
				pos = random;
			}
			switch (pos) {
			case 0:
				anim.SetBool ("empty", true);
				break;
			case 1:
				anim.SetBool ("strup", true);
				break;
			case 2:
				anim.SetBool ("hpup", true);
				break;
			case 3:
				anim.SetBool ("intlup", true);
				break;
			case 4:
				anim.SetBool ("agiup", true);
				break;
			case 5:
				anim.SetBool ("walkspeedup", true);
				break;
			case 6:
				anim.SetBool ("powpowup", true);
				break;
			case 7:
				anim.SetBool ("hpregup", true);
				break;
			case 8:
				anim.SetBool ("mpregup", true);
				break;
			case 9:
				anim.SetBool ("armup", true);
				break;
			case 10:
				anim.SetBool ("attspeedup", true);
				break;
			case 11:
				anim.SetBool ("attup", true);
				break;
			case 12:
				anim.SetBool ("critup", true);
				break;
			case 13:
				anim.SetBool ("mpup", true);
				break;
			case 14:
				// Same class table as the roll above; both must match click's cases, or the icon
				// shown and the bonus granted will differ.
				switch(gg){
				case "archer":
					anim.SetBool ("archsk3up", true);
					break;
					
				case "medic":
					anim.SetBool ("medsk2up", true);
					break;
					
				case "wizard":
					anim.SetBool ("wizsk2up", true);
					break;
					
				case "squaier":
					anim.SetBool ("sqask2up", true);
					break;
				}
				
				
				
				break;
			case 15:
				switch(gg){
				case "archer":
					anim.SetBool ("bullup", true);
					break;
					
				case "medic":
					anim.SetBool ("critup", true);
					break;
					
				case "wizard":
					anim.SetBool ("wizsk3up", true);
					break;
					
				case "squaier":
					anim.SetBool ("sqask3up", true);
					break;
				}
				
				
				
				break;
			case 16:
				switch(gg){
				case "archer":
					anim.SetBool ("rangeup", true);
					break;
					
				case "medic":
					anim.SetBool ("critup", true);
					break;
					
				case "wizard":
					anim.SetBool ("rangeup", true);
					break;
					
				case "squaier":
					anim.SetBool ("hpup", true);
					break;
				}
				
				
				
				break;

			}
		}
	}

	/// <summary>
	/// Applies the code last shown by Update. Without control.point no stat is added and no slot is
	/// written; the re-arm at the end still runs if this card's latch is already armed.
	/// </summary>
	public void click(){
		Joy joy = target.GetComponent<Joy>();
		netarget = joy.target;
		PlayerControl control = netarget.GetComponent<PlayerControl>();
		if (control.point) {
			// Examples: 1 adds 5 str, 2 adds 50 hpMAX, 7 adds 0.02 hpREG. Code 0 adds nothing but
			// still spends the point below.
			switch (pos){
			case 0:

				break;
			case 1:
				control.str = control.str + 5;
				break;
			case 2:
				control.hpMAX = control.hpMAX + 50;
				break;
			case 3:
				control.intl = control.intl + 5;
				break;
			case 4:
				control.agi = control.agi + 5;
				break;
			case 5:
				control.walkspeed = control.walkspeed + 0.5f;
				break;
			case 6:
				control.powpow = control.powpow + 2;
				break;
			case 7:
				control.hpREG = control.hpREG + 0.02f;
				break;
			case 8:
				control.mpREG = control.mpREG + 0.05f;
				break;
			case 9:
				control.arm = control.arm + 1;
                break;
            case 10:
                control.attakspeed = control.attakspeed+0.2f; 
                break;
            case 11:
                control.att = control.att+2;
                break;
            case 12:
                control.attR = control.attR+4;
                break;
            case 13:
                control.mpMAX =control.mpMAX +50;
                break;
                
                
            // For medics, 15 and 16 both add 4 attR like code 12; for squaier, 16 adds 50 hpMAX
            // like code 2. Archers raise sk3up on 14, the other classes sk2up.
            case 14:
                switch (gg){
                    case "archer":
                        control.sk3up = control.sk3up +1;
                        break;
                        
                    case "medic":
                        control.sk2up = control.sk2up+1;     
                        break;
                        
                    case "wizard":
                        control.sk2up = control.sk2up+1;        
                        break;
                        
                    case "squaier":
                        control.sk2up = control.sk2up+1;    
                        break;
                }
                
                
                break;
            case 15:
                switch (gg){
                    case "archer":
                        control.bulletMAX = control.bulletMAX+15;
                        break;
                        
                    case "medic":
                        control.attR = control.attR+4;
                        break;
                        
                    case "wizard":
                        control.sk3up = control.sk3up+1; 
                        break;
                        
                    case "squaier":
                        control.sk3up = control.sk3up+1; 
                        break;
                }
                
                
                break;
            case 16:
                switch (gg){
                    case "archer":
                        control.rangper = control.rangper+5;
                        break;
                        
                    case "medic":
                        control.attR = control.attR+4;
                        break;
                        
                    case "wizard":
                        control.rangper = control.rangper+5;
                        break;
                        
                    case "squaier":
                        control.hpMAX = control.hpMAX+50;
                        break;
                }
                
                
                break;
            
			}
        }
            
        // Each success clears control.point, so the later checks fail and only the first empty
        // slot gets pos. A slot holding 0 counts as empty, so code 0 leaves it free. With all ten
        // slots non-zero, the bonus is still added but the point stays set and mypoint is not set
        // here.
        if (control.slot1 == 0 && control.point){
                    control.slot1 = pos;
                    control.point = false;
                    mypoint = true;
                }
                
                if (control.slot2 == 0 && control.point){
                    control.slot2 = pos;
                    control.point = false;
                    mypoint = true;
                }
                
                if (control.slot3 == 0 && control.point){
                    control.slot3 = pos;
                    control.point = false;
                    mypoint = true;
                }
                
                if (control.slot4 == 0 && control.point){
                    control.slot4 = pos;
                    control.point = false;
                    mypoint = true;
                }
                
                if (control.slot5 == 0 && control.point){
                    control.slot5 = pos;
                    control.point = false;
                    mypoint = true;
                }
                
                if (control.slot6 == 0 && control.point){
                    control.slot6 = pos;
                    control.point = false;
                    mypoint = true;
                }
                
                if (control.slot7 == 0 && control.point){
                    control.slot7 = pos;
                    control.point = false;
                    mypoint = true;
                }
                
                if (control.slot8 == 0 && control.point){
                    control.slot8 = pos;
                    control.point = false;
                    mypoint = true;
                }
                
                if (control.slot9 == 0 && control.point){
                    control.slot9 = pos;
                    control.point = false;
                    mypoint = true;
                }
                
                if (control.slot10 == 0 && control.point){
                    control.slot10 = pos;
                    control.point = false;
                    mypoint = true;
                }

        // Spending the point re-arms every card's latch, not only this one's, so all three roll
        // again on the hero's next point.
        if (mypoint) {
            foreach (chang_upgr_char card in FindObjectsOfType<chang_upgr_char>()) {
                card.mypoint = true;
            }
        }
	}
}
