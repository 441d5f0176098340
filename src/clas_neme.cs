/*
 * Fills a stats panel each frame for the character that the Joy component on target points at,
 * reading its PlayerControl and the class-wide armor bonuses on CONC's charflood. Start caches the
 * Text components, so it must run before the first Update. The class name picks the armor bonus
 * and which of four portraits is shown.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class clas_neme : MonoBehaviour {

	public Transform CONC;
	
	public Transform target;
	public Transform netarget;


	public string gg;

	public GameObject class_neme;
	private Text class_nemeT;

	public GameObject hp_lab;
	private Text hp_labT;

	public GameObject mp_lab;
	private Text mp_labT;

	public GameObject exp_lab;
	private Text exp_labT;

	public GameObject str_lab;
	private Text str_labT;

	public GameObject intl_lab;
	private Text intl_labT;


	public GameObject agi_lab;
	private Text agi_labT;

	public GameObject arm_lab;
	private Text arm_labT;

	public GameObject adish_X;
	private Text adish_XT;


	public GameObject arpic;
	public GameObject sqpic;
	public GameObject wizpic;
	public GameObject medpic;

	public GameObject upgraddde;

	// Use this for initialization
	void Start () {

		class_nemeT = class_neme.GetComponent<Text>();

		hp_labT = hp_lab.GetComponent<Text>();

		mp_labT = mp_lab.GetComponent<Text>();

		exp_labT = exp_lab.GetComponent<Text>();

		str_labT = str_lab.GetComponent<Text>();
		intl_labT = intl_lab.GetComponent<Text>();

		agi_labT  = agi_lab.GetComponent<Text>();

		arm_labT  = arm_lab.GetComponent<Text>();

		adish_XT = adish_X.GetComponent<Text>();

	}
	
	// Update is called once per frame
	void Update () {
		// Looked up every frame, so the panel follows any change of the selected character.
		Joy j = target.GetComponent<Joy> ();
		charflood charflood = CONC.GetComponent<charflood> ();

		netarget = j.target;
		PlayerControl personaldata = netarget.GetComponent<PlayerControl> ();


		if (personaldata.point == true) {
			upgraddde.SetActive (true);
		} else {
			upgraddde.SetActive (false);
		}
		gg = personaldata.class_name;


		class_nemeT.text =  "" + gg + "       level" + personaldata.lvl;


		// Two decimals are kept by truncation: hp 12.3456 gives (int)1234.56 = 1234, then 12.34.
		hp_labT.text = "hp:" + (int)(personaldata.hp * 100f) / 100f +"/"+ personaldata.hpMAX ;

		mp_labT.text =  "mp:" + (int)(personaldata.mp * 100f) / 100f +"/"+ personaldata.mpMAX;


		// Exp is shown only up to level 10; from level 11 the label reads MAX.
		if (personaldata.lvl < 11) {

			exp_labT.text = "exp:" + (int)(personaldata.exp * 100f) / 100f +"/"+ personaldata.NEXTexp ;
		} else {
			exp_labT.text = "MAX" ;

		}
		
		str_labT.text = "str:" + personaldata.str;
		intl_labT.text = "int:" + personaldata.intl;

		agi_labT.text = "agi:" + personaldata.agi ;

		adish_XT.text ="x" + personaldata.adishinBONX;

		// A class name matching no case leaves the armor label and portraits as they were.
		switch (gg) {
		
		case "archer":
			// The parentheses add the numbers before the string join: arm 3 plus bonus 2 shows 5,
			// not 32.
			arm_labT.text = "" + (personaldata.arm +  charflood.allarcher_armor);

			arpic.SetActive(true);
			sqpic.SetActive(false);
			wizpic.SetActive(false);
			medpic.SetActive(false);

			break;
		
		case "medic":
			arm_labT.text = "" + (personaldata.arm +  charflood.allmedic_armor);
			

			arpic.SetActive(false);
			sqpic.SetActive(false);
			wizpic.SetActive(false);
			medpic.SetActive(true);

			break;

		case "wizard":
			arm_labT.text = "" + (personaldata.arm +  charflood.allwizard_armor);

			arpic.SetActive(false);
			sqpic.SetActive(false);
			wizpic.SetActive(true);
			medpic.SetActive(false);

			break;

		case "squaier":
			arm_labT.text = "" + (personaldata.arm + charflood.allsquaer_armor);
			arpic.SetActive(false);
			sqpic.SetActive(true);
			wizpic.SetActive(false);
			medpic.SetActive(false);

			break;
		
		}

	}
}
