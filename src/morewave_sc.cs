/*
 * Steps charflood.wave_num down or up, depending on up. Update disables the button at the bounds:
 * wave 1 when going down, the saved PlayerPrefs "wave" when going up. click repeats the same check
 * before changing the number and the gold_text label.
 */
using UnityEngine;
using UnityEngine.UI;

public class morewave_sc : MonoBehaviour {
	public bool up;
	public int wave = 1;
	public Transform CONC;
	private Text goldT;
	public GameObject gold_text;
	public Button me;

	void Start () {
		goldT = gold_text.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		charflood charfloodScript = CONC.GetComponent<charflood>();
		if (up == true)
			{if (PlayerPrefs.GetInt("wave") == charfloodScript.wave_num) me.enabled = false; else me.enabled = true;}
		if (up == false){
			if (charfloodScript.wave_num == 1) me.enabled = false; else me.enabled = true;
		}
	}
	public void click () {
		charflood charfloodScript = CONC.GetComponent<charflood>();
		if (up == true){
			if (PlayerPrefs.GetInt("wave") != charfloodScript.wave_num){
				 print(PlayerPrefs.GetInt("wave"));
				 // The local wave counter moves together with wave_num.
				 wave++;
				 charfloodScript.wave_num++;
				 goldT.text = "" + charfloodScript.wave_num;
			}
		}
		else {
             if (charfloodScript.wave_num != 1){
				 wave--;
				 charfloodScript.wave_num--;
				 goldT.text = "" + charfloodScript.wave_num;
			}
		}
	}
}
