/*
 * Opens and closes the build menu, with mod 0 for closed and 1 for open. Each Click hides every
 * submenu. Unless onlyhide is set, it then flips mod, readtar.build_mod_active, the main menu and
 * the shop button. onlyhide covers a single click, since it is cleared at the end. Update calls
 * Click once when amabuild is set and keeps the shop button hidden while mod is 1.
 */
using UnityEngine;

public class openbuildmenuscript : MonoBehaviour {
    public GameObject bulmenu, archerymenu, archmenu, squarmenu, wallmenu,wizmenu,medmenu, sawmenu, qarmenu, shopbutt;
    public Transform CONC;
	public GameObject XY32;
    public int mod;

	public GameObject readzone;
	public Transform readzonet;
	public Transform mark_target;
	public bool amabuild;

	public bool onlyhide;
	// Use this for initialization
	void Start () {
	
	}
	public void Click () {
		readtar readzScript = readzonet.GetComponent<readtar>();
		charflood charfloodScript = CONC.GetComponent<charflood>();
		// The build help panel is shown on the first click only.
		if (charfloodScript.viz_halp_buil == false)
		{charfloodScript.viz_halp_buil = true; charfloodScript.GM_halp_buil.SetActive(true);}
		if (onlyhide == false) bulmenu.SetActive(false);
		wallmenu.SetActive(false);
		archerymenu.SetActive(false);
		archmenu.SetActive(false);
		wizmenu.SetActive(false);
		squarmenu.SetActive(false);
		medmenu.SetActive(false);
		sawmenu.SetActive(false);
		qarmenu.SetActive(false);
		if (onlyhide == false){
		switch(mod) 
        {
            case 1:
				readzScript.build_mod_active = false;
                mod = 0;
                bulmenu.SetActive(false);
				shopbutt.SetActive(true);
				
                break;
            case 0:
                mod = 1;
				readzScript.build_mod_active = true;
				                bulmenu.SetActive(true);
				// readzone is activated when the menu opens but is not deactivated when it closes.
				readzone.SetActive(true);

				shopbutt.SetActive(false);
				
                break;
        }}
		onlyhide = false;
	}
	
	// Update is called once per frame
    void Update()
    {
		if (amabuild == true){ Click(); amabuild = false;}
        if (mod == 1)
        {
            shopbutt.SetActive(false);
        }
    }
}
