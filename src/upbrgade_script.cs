/*
 * One upgrade button among several that share a single quest_button, whose type string acts as the
 * current selection. click selects this upgrade, shows its costs and enables the buy button only
 * if resurs can pay. Each frame Update tints the button red or not by affordability and lights
 * lighteff while this upgrade is selected. Once the quest_button is confirmed for this type, it
 * applies the effect named by type. It then deducts the costs, disables this button and clears the
 * confirmation and selection, which also turns off every highlight.
 */
using UnityEngine;
using UnityEngine.UI;

public class upbrgade_script : MonoBehaviour {
	public GameObject menu_upgr;
	public GameObject menu_upgr2;
	public GameObject gold_text;
	public GameObject stone_text;
	public GameObject wood_text;

	public string type;

	public Button inbu;
	public Transform inbuT;

	public Transform CONC;

	public Text goldT;
	public Text stoneT;
	public Text woodT;

	public Transform buybut;
	public Button buybutG;

	/// <summary>
	/// Costs of this upgrade, compared with and deducted from resurs.
	/// </summary>
	public float gold;
	public float stone;
	public float wood;
	public GameObject lighteff;
	public Transform ress;
	/// <summary>
	/// Set by each handled case; a type with no case leaves it false, so the confirmation stays
	/// pending and nothing is charged.
	/// </summary>
	private bool upgraded;

	public GameObject unlock;

	public GameObject suki;

	public Button inbu2;
	public Transform inbuT2;

	public Button inbu3;
	public Transform inbuT3;
	void Start () {
		goldT = gold_text.GetComponent<Text> ();
		stoneT = stone_text.GetComponent<Text> ();
		woodT = wood_text.GetComponent<Text> ();
	}
	
	void Update () {
		Animator me = GetComponent<Animator> ();

		resurs ressur = ress.GetComponent<resurs> ();

		// CONC is re-read from resurs every frame, overwriting whatever was assigned in the
		// inspector.
		CONC = ressur.CONC;
		charflood flood = CONC.GetComponent<charflood> ();
		quest_button questscra = buybut.GetComponent<quest_button> ();
		// Red when any one resource falls short, e.g. gold 100 against a cost of 150.
		if (ressur.gold < gold || ressur.stone < stone || ressur.wood < wood) {
			me.SetBool ("red", true);
			me.SetBool ("nored",false);
		} else {
			me.SetBool ("red", false);
			me.SetBool("nored",true);
		}
		if(questscra.type == type){
			lighteff.SetActive(true);
		}else{
			lighteff.SetActive(false);
		}
		// The effect fires in the first Update after confirmation for the matching type; other
		// buttons ignore it because their type differs.
		if (questscra.conformied == true) {
			if(type == questscra.type){
				switch (type) {
				case "upgrmenuopen":
					menu_upgr.SetActive (true);
					upgraded = true;
					break;
				case "archerybuilders":	
					inbuT.GetComponent<viborpostriki>().intaractable_now = true;
					inbu.interactable = true;
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "builmarkup1":	
					menu_upgr.SetActive (true);
					menu_upgr2.SetActive (true);
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "builmarkup2":
					menu_upgr.SetActive (true);
					menu_upgr2.SetActive (true);
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "stoneup1":	
					// The stoneup and lambup cases write upgrade levels 1 to 3 on charflood's
					// quarry and sawmill.
					flood.quarryUPER = 1;
					upgraded = true;
					unlock.SetActive(true);
					suki.SetActive(true);
					break;
				case "stoneup2":	
					flood.quarryUPER = 2;
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "stoneup3":	
					flood.quarryUPER = 3;
					upgraded = true;
					break;
				case "lambup1":	
					flood.sawmillUPER = 1;
					upgraded = true;
					unlock.SetActive(true);
					suki.SetActive(true);
					break;
				case "lambup2":	
					flood.sawmillUPER = 2;
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "lambup3":	
					flood.sawmillUPER = 3;
					upgraded = true;
					break;
				case "wallsbul":
					menu_upgr.SetActive (true);
					upgraded = true;
					unlock.SetActive(true);
					// wallsbul also lifts DebagH on menu_upgr2's layers component to 1.6.
					layers layslay = menu_upgr2.GetComponent<layers>();
					layslay.DebagH = 1.6f;
					break;
				case "ok":
					menu_upgr.SetActive (false);
					upgraded = true;
					break;
				case "wallmarks":
					menu_upgr.SetActive (true);
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "gatebul":
					menu_upgr.SetActive (true);
					upgraded = true;
					unlock.SetActive(true);
					suki.SetActive(true);
					flood.havagate=true;
					break;
				case "wallarrows":
					inbuT.GetComponent<viborpostriki>().intaractable_now = true;
					inbuT2.GetComponent<viborpostriki>().intaractable_now = true;
					inbuT3.GetComponent<viborpostriki>().intaractable_now = true;
					inbu.interactable = true;
					inbu2.interactable = true;
					inbu3.interactable = true;
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "gatemarks":
					menu_upgr.SetActive (true);
					upgraded = true;
					break;
				case "infirmarybuilds":
					inbuT.GetComponent<viborpostriki>().intaractable_now = true;
					inbu.interactable = true;
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "wizadybuilds":
					inbuT.GetComponent<viborpostriki>().intaractable_now = true;
					inbu.interactable = true;
					upgraded = true;
					break;
				case "castleflag":
					menu_upgr.SetActive (true);
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "walltowers":
					inbuT.GetComponent<viborpostriki>().intaractable_now = true;
					inbu.interactable = true;
					print(inbu.interactable);
					upgraded = true;
					unlock.SetActive(true);
					print("cskjahjsa");
					break;
				case "CHANPOLNIYGOVNIIIIIIISHA":
					inbuT.GetComponent<viborpostriki>().intaractable_now = true;
					inbu.interactable = true;
					upgraded = true;
					break;
				case "poisonedarrow":
					viborpostriki pa = inbuT.GetComponent<viborpostriki>();
					pa.intaractable_now = true;
					viborpostriki pa2 = inbuT2.GetComponent<viborpostriki>();
					// For the arrow upgrades the second selector is enabled through
					// intaractable_now2, not intaractable_now.
					pa2.intaractable_now2 = true;
					inbu.interactable = true;
					inbu2.interactable = true;
					upgraded = true;
					break;
				case "firearrow":
					viborpostriki fa3 = inbuT.GetComponent<viborpostriki>();
					fa3.intaractable_now = true;
					viborpostriki fa4 = inbuT2.GetComponent<viborpostriki>();
					fa4.intaractable_now2 = true;
					inbu.interactable = true;
					inbu2.interactable = true;
					upgraded = true;
					unlock.SetActive(true);
					break;
				case "centraltower":
					upgraded = true;
					unlock.SetActive(true);
					suki.SetActive(true);
					menu_upgr.SetActive (true);
					break;
				}
				// Costs are taken as stored; the affordability gate is the buy button's
				// interactable state, set in click.
				if(upgraded == true){
					ressur.wood = ressur.wood - wood;
					ressur.gold = ressur.gold - gold;
					ressur.stone = ressur.stone - stone;
					Button buttonscript = GetComponent<Button>();
					buttonscript.interactable = false;

				questscra.conformied = false;
				// Emptying type also stops any button from matching on later frames.
				questscra.type = string.Empty;
				upgraded = false;
					
				}
			}
		}
	}
	public void click(){
		quest_button questscr = buybut.GetComponent<quest_button> ();
		// Writing type selects this upgrade for the shared buy button.
		questscr.type = type;

		resurs ressur = ress.GetComponent<resurs> ();
		if (ressur.gold < gold || ressur.stone < stone || ressur.wood < wood) {
			buybutG.interactable = false;
		} else {
			buybutG.interactable = true;
		}
		// Costs are shown with a leading minus, e.g. a gold cost of 200 reads "-200".
		goldT.text = "-" + gold;
		stoneT.text = "-" + stone;
		woodT.text = "-" + wood;
	}
}
