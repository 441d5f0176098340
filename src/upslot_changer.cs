/*
 * Drives one upgrade-slot icon for whichever character the Joy on target currently points at. Each
 * frame it reads that character's PlayerControl, takes the slot value picked by num, clears every
 * bonus flag on this object's Animator and sets the one flag for that value. For slot 11 it also
 * adds the bonus to the character's stats once, scaled by adishinBONX, and marks it as given with
 * adishgivd.
 */
using UnityEngine;

public class upslot_changer : MonoBehaviour {
    /// <summary>
    /// target must carry a Joy component. Its target decides which character this slot shows.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Overwritten every frame from the Joy, so any value set in the inspector is replaced.
    /// </summary>
    public Transform netarget;
    /// <summary>
    /// Selects the slot to read: 1 to 10 map to slot1 to slot10, and 11 maps to adishinBON. Any
    /// other number leaves pos at its previous value.
    /// </summary>
    public int num = 1;
    /// <summary>
    /// The bonus code being shown: 0 means empty, 1 to 13 are shared stat bonuses, and 14 to 16
    /// depend on the character class.
    /// </summary>
    public int pos;

    
    /// <summary>
    /// Holds the character's class_name and selects the class-specific flag and bonus for codes 14
    /// to 16.
    /// </summary>
    public string gg;

    public Transform CONC;
    public bool givd;
    // Every bonus flag that the slot's animator shows.
    static string[] flags = { "strup", "hpup", "intlup", "agiup", "walkspeedup", "powpowup", "hpregup", "mpregup", "armup", "attspeedup",
        "attup", "critup", "mpup", "archsk3up", "medsk2up", "wizsk2up", "sqask2up", "bullup", "wizsk3up", "sqask3up", "rangeup" };
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The lookup runs again every frame, so the icon follows the Joy as soon as it switches
        // characters.
        Joy joy = target.GetComponent<Joy>();
       
        netarget = joy.target;
        Animator an2 = GetComponent<Animator>();
        PlayerControl K = netarget.GetComponent<PlayerControl>();
        gg = K.class_name;
        switch (num)
        {
            case 1:
                pos = K.slot1;
                break;
            case 2:
                pos = K.slot2;
                break;
            case 3:
                pos = K.slot3;
                break;
            case 4:
                pos = K.slot4;
                break;
            case 5:
                pos = K.slot5;
                break;
            case 6:
                pos = K.slot6;
                break;
            case 7:
                pos = K.slot7;
                break;
            case 8:
                pos = K.slot8;
                break;
            case 9:
                pos = K.slot9;
                break;
            case 10:
                pos = K.slot10;
                break;
            case 11:
                // Slot 11 is the only one whose value also grants stats, further down in Update.
                pos = K.adishinBON;
                break;
        }
        // The flags are cleared before this slot's one is set, so an icon lit for one character or
        // slot value does not stay lit after the target or the value changes.
        foreach (string flag in flags)
        {
            an2.SetBool(flag, false);
        }
        // Code 0 and any code above 16 leave every flag cleared, so no icon shows.
        switch (pos)
        {
            case 0:
                break;
            case 1:
                an2.SetBool("strup", true);
                break;
            case 2:
                an2.SetBool("hpup", true);
                break;
            case 3:
                an2.SetBool("intlup", true);
                break;
            case 4:
                an2.SetBool("agiup", true);
                break;
            case 5:
                an2.SetBool("walkspeedup", true);
                break;
            case 6:
                an2.SetBool("powpowup", true);
                break;
            case 7:
                an2.SetBool("hpregup", true);
                break;
            case 8:
                an2.SetBool("mpregup", true);
                break;
            case 9:
                an2.SetBool("armup", true);
                break;
            case 10:
                an2.SetBool("attspeedup", true);
                break;
            case 11:
                an2.SetBool("attup", true);
                break;
            case 12:
                an2.SetBool("critup", true);
                break;
            case 13:
                an2.SetBool("mpup", true);
                break;
            case 14:
                // For codes 14 to 16, a class_name other than these four sets no flag.
                switch (gg)
                {
                    case "archer":
                        an2.SetBool("archsk3up", true);
                        break;
                    case "medic":
                        an2.SetBool("medsk2up", true);
                        break;
                    case "wizard":
                        an2.SetBool("wizsk2up", true);
                        break;
                    case "squaier":
                        an2.SetBool("sqask2up", true);
                        break;
                }
                break;
            case 15:
                // Medic codes 15 and 16 reuse the critup icon because their stat bonus goes to
                // attR, the same stat as code 12.
                switch (gg)
                {
                    case "archer":
                        an2.SetBool("bullup", true);
                        break;
                    case "medic":
                        an2.SetBool("critup", true);
                        break;
                    case "wizard":
                        an2.SetBool("wizsk3up", true);
                        break;
                    case "squaier":
                        an2.SetBool("sqask3up", true);
                        break;
                }
                break;
            case 16:
                // Codes 16 reuse shared icons: archer and wizard show rangeup, and squaier shows
                // hpup to match its hpMAX bonus.
                switch (gg)
                {
                    case "archer":
                        an2.SetBool("rangeup", true);
                        break;
                    case "medic":
                        an2.SetBool("critup", true);
                        break;
                    case "wizard":
                        an2.SetBool("rangeup", true);
                        break;
                    case "squaier":
                        an2.SetBool("hpup", true);
                        break;
                }
                break;
        }
        // Runs at most once per character, because adishgivd is set after a grant. If pos is still
        // 0, adishgivd stays false and the check repeats each frame until a bonus appears.
        if (num == 11 && K.adishgivd == false)
        {
            if (pos != 0)
            {
                switch (pos)
                {
                    case 0:
                        break;
                    case 1:
                        // Each amount is the base step times adishinBONX: with adishinBONX 3, code
                        // 1 adds 15 str and code 2 adds 150 hpMAX.
                        K.str += 5 * K.adishinBONX;
                        break;
                    case 2:
                        K.hpMAX += 50 * K.adishinBONX;
                        break;
                    case 3:
                        K.intl += 5 * K.adishinBONX;
                        break;
                    case 4:
                        K.agi += 5 * K.adishinBONX;
                        break;
                    case 5:
                        K.walkspeed += 0.5f * K.adishinBONX;
                        break;
                    case 6:
                        K.powpow += 2f * K.adishinBONX;
                        break;
                    case 7:
                        K.hpREG += 0.02f * K.adishinBONX;
                        break;
                    case 8:
                        K.mpREG += 0.05f * K.adishinBONX;
                        break;
                    case 9:
                        K.arm += 1f * K.adishinBONX;
                        break;
                    case 10:
                        K.attakspeed += 0.2f * K.adishinBONX;
                        break;
                    case 11:
                        K.att += 2f * K.adishinBONX;
                        break;
                    case 12:
                        // Code 12 grants attR, the stat behind the critup icon.
                        K.attR += 4 * K.adishinBONX;
                        break;
                    case 13:
                        K.mpMAX += 50f * K.adishinBONX;
                        break;
                    case 14:
                        switch (gg)
                        {
                            case "archer":
                                // The archer's code 14 raises sk3up, while the other three classes
                                // raise sk2up, matching their icons.
                                K.sk3up += 1 * K.adishinBONX;
                                break;
                            case "medic":
                                K.sk2up += 1 * K.adishinBONX;
                                break;
                            case "wizard":
                                K.sk2up += 1 * K.adishinBONX;
                                break;
                            case "squaier":
                                K.sk2up += 1 * K.adishinBONX;
                                break;
                        }
                        break;
                    case 15:
                        switch (gg)
                        {
                            case "archer":
                                K.bulletMAX += 15 * K.adishinBONX;
                                break;
                            case "medic":
                                // Medic codes 15 and 16 both add 4 attR per multiplier step, the
                                // same as code 12.
                                K.attR += 4 *K.adishinBONX;
                                break;
                            case "wizard":
                                K.sk3up += 1 * K.adishinBONX;
                                break;
                            case "squaier":
                                K.sk3up += 1 * K.adishinBONX;
                                break;
                        }
                        break;
                    case 16:
                        switch (gg)
                        {
                            case "archer":
                                K.rangper += 5f * K.adishinBONX;
                                break;
                            case "medic":
                                K.attR += 4 * K.adishinBONX;
                                break;
                            case "wizard":
                                K.rangper += 5f * K.adishinBONX;
                                break;
                            case "squaier":
                                // The squaier's code 16 grants the same hpMAX amount as code 2.
                                K.hpMAX += 50f * K.adishinBONX;
                                break;
                        }
                        break;
                }
                // Set even when class_name matched no case, so an unknown class still uses up its
                // one grant.
                K.adishgivd = true;
            }
        }
    }
}
