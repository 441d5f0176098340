/*
 * Shows one of twenty symbols through Animator bools "1" to "20" and checks a click against
 * realnum. Whenever num is 0, Update clears all twenty bools, rolls num from 1 to 20 and raises
 * the matching bool. Writing 0 to num therefore rerolls the symbol on the next frame. click() sets
 * chek when num equals realnum and sets lose otherwise.
 */
using UnityEngine;

public class mag_symbol_scr : MonoBehaviour {
    public int num = 0;
    public int realnum;
    public bool lose;
    public bool chek;  
    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
        // The Animator is fetched every frame, but the work below runs only while num is 0.
        Animator an1 = GetComponent<Animator>();
        if (num == 0)
        {
            // Clearing all twenty first leaves exactly one bool true after the roll.
            an1.SetBool("1", false);
            an1.SetBool("2", false);
            an1.SetBool("3", false);
            an1.SetBool("4", false);
            an1.SetBool("5", false);
            an1.SetBool("6", false);
            an1.SetBool("7", false);
            an1.SetBool("8", false);
            an1.SetBool("9", false);
            an1.SetBool("10", false);
            an1.SetBool("11", false);
            an1.SetBool("12", false);
            an1.SetBool("13", false);
            an1.SetBool("14", false);
            an1.SetBool("15", false);
            an1.SetBool("16", false);
            an1.SetBool("17", false);
            an1.SetBool("18", false);
            an1.SetBool("19", false);
            an1.SetBool("20", false);
            // Integer Random.Range excludes its maximum, so 21 yields 1 to 20; a roll of 7 raises
            // "7". num is then nonzero, so this block stays idle until num is reset to 0.
            num = Random.Range(1, 21);
            switch (num)
            {
                case 1:
                    an1.SetBool("1", true);
                    break;
                case 2:
                    an1.SetBool("2", true);
                    break;
                case 3:
                    an1.SetBool("3", true);
                    break;
                case 4:
                    an1.SetBool("4", true);
                    break;
                case 5:
                    an1.SetBool("5", true);
                    break;
                case 6:
                    an1.SetBool("6", true);
                    break;
                case 7:
                    an1.SetBool("7", true);
                    break;
                case 8:
                    an1.SetBool("8", true);
                    break;
                case 9:
                    an1.SetBool("9", true);
                    break;
                case 10:
                    an1.SetBool("10", true);
                    break;
                case 11:
                    an1.SetBool("11", true);
                    break;
                case 12:
                    an1.SetBool("12", true);
                    break;
                case 13:
                    an1.SetBool("13", true);
                    break;
                case 14:
                    an1.SetBool("14", true);
                    break;
                case 15:
                    an1.SetBool("15", true);
                    break;
                case 16:
                    an1.SetBool("16", true);
                    break;
                case 17:
                    an1.SetBool("17", true);
                    break;
                case 18:
                    an1.SetBool("18", true);
                    break;
                case 19:
                    an1.SetBool("19", true);
                    break;
                case 20:
                    an1.SetBool("20", true);
                    break;
            }
        }



    }
    /// <summary>
    /// Neither chek nor lose is cleared in this class, so each stays true once set.
    /// </summary>
    public void click()
    {
        // Exact integer match: num 7 with realnum 7 sets chek, while realnum 8 sets lose.
        if (num == realnum)
        {
            chek = true;
        }
        else
        {
            lose = true;
        }
    }
}
