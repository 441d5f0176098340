/*
 * Save button. Update hides ME's Scale_view during an attack, on wave 1, when charcheng_true is
 * false, or in control mode. click adds a tenth of the gold, wood and stone arrival totals to
 * PlayerPrefs, raises the stored wave, saves, and destroys ME.
 */
using UnityEngine;

public class save_mode_but : MonoBehaviour {

    public Transform CONC;
    public GameObject ME;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        charflood charscr = CONC.GetComponent<charflood>();
        Scale_view sv_scr = ME.GetComponent<Scale_view>();
        if (charscr.ATTACK || charscr.wave_num == 1 || charscr.charcheng_true == false || charscr.controlmod == true)
        {
            sv_scr.hide = true;
        }
        else
        {
            sv_scr.hide = false;
        }
	}

    public void click()
    {
        charflood charscr = CONC.GetComponent<charflood>();

        if (PlayerPrefs.HasKey("gold"))
        {
            // Example: stored gold 40 and goldariv 250 store 65. With no key yet, only the tenth
            // is stored.
            PlayerPrefs.SetFloat("gold", PlayerPrefs.GetFloat("gold") + charscr.goldariv / 10);
        }
        else
        {
            PlayerPrefs.SetFloat("gold", charscr.goldariv / 10);
        }

        if (PlayerPrefs.HasKey("wood"))
        {
            PlayerPrefs.SetFloat("wood", PlayerPrefs.GetFloat("wood") + charscr.woodariv / 10);
        }
        else
        {
            PlayerPrefs.SetFloat("wood", charscr.woodariv / 10);
        }

        if (PlayerPrefs.HasKey("stone"))
        {
            PlayerPrefs.SetFloat("stone", PlayerPrefs.GetFloat("stone") + charscr.stoneariv / 10);
        }
        else
        {
            PlayerPrefs.SetFloat("stone", charscr.stoneariv / 10);
        }
        
        if (PlayerPrefs.HasKey("wave"))
        {
            // The stored wave rises by one per save, not to wave_num: stored 3 with wave_num 7
            // becomes 4. A first save stores 2 whatever the current wave.
            if (charscr.wave_num > PlayerPrefs.GetInt("wave"))
            {
                PlayerPrefs.SetInt("wave", PlayerPrefs.GetInt("wave") + 1);
            }
        }
        else
        {
            PlayerPrefs.SetInt("wave", 2);
        }
        PlayerPrefs.Save();

        Destroy(ME);
    }
}
