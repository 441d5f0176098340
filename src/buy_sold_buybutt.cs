/*
 * Drives the shop's buy button for the item that buy_sold_script last selected into Thim. Each
 * frame, Update prices that item from its base price, the current population and how many units of
 * its class exist. It enables the button only when resources cover the price and population is
 * below the cap, and fills the cost labels while the shop toggle is on. click() spawns the unit at
 * a random build point for its class and charges the same grown price, so the check, the labels
 * and the charge agree.
 */
using UnityEngine;
using UnityEngine.UI;

public class buy_sold_buybutt : MonoBehaviour {

	public GameObject prefab;
	public Transform ress;
	public Transform Thim;

	public GameObject squaer;
	public GameObject wizard;
	public GameObject medic;
	public GameObject archer;

	public Transform CONC;
	public float charpenaltygold;
	public int rand;

    public GameObject gold_text;
    public GameObject stone_text;
    public GameObject wood_text;

    private Text goldT;
    private Text stoneT;
    private Text woodT;

    public Toggle shopTog;

	// Use this for initialization
	void Start () {
        goldT = gold_text.GetComponent<Text>();
        stoneT = stone_text.GetComponent<Text>();
        woodT = wood_text.GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {
		//активизация и деактивизация кнопки покупки
		if (Thim != null) {
			buy_sold_script h = Thim.GetComponent<buy_sold_script>();
			resurs r =ress.GetComponent<resurs>();
			charflood flood = CONC.GetComponent<charflood>();
			// This check uses the grown prices that click charges (and the labels below show).
			int gold_cost = flood.population * 10 + h.gold_price;
			int stone_cost = h.stone_price;
			int wood_cost = h.wood_price;
			// For example, population 3, gold_price 50 and 2 archers give 30+50+20 = 100 gold and
			// wood_price+10 wood. A class_name outside the four cases pays only the population
			// term plus the base prices.
			switch (h.class_name)
			{
			case "squaier":
				gold_cost += flood.howm_squaier * 10;
				break;
			case "archer":
				gold_cost += flood.howm_archer * 10;
				wood_cost += flood.howm_archer * 5;
				break;
			case "wizard":
				gold_cost += flood.howm_wizard * 10;
				break;
			case "medic":
				gold_cost += flood.howm_medic * 10;
				stone_cost += flood.howm_medic * 5;
				break;
			}
			// Population must stay strictly below maxFREND_UNIT, the same test click() applies.
			if (r.gold >= gold_cost && r.wood >= wood_cost && r.stone >= stone_cost && flood.population < flood.maxFREND_UNIT) {
				Button ee = this.GetComponent<Button>();
				ee.interactable = true;
			} else {
				Button ee = this.GetComponent<Button>();
				ee.interactable = false;
			}
            if (shopTog.isOn)
            {
                charflood h1 = CONC.GetComponent<charflood>();
                // A class_name outside these cases leaves the labels with their previous text.
                switch (h.class_name)
                {
                    case "squaier":
                        goldT.text = "-" + (flood.population * 10 + h.gold_price + h1.howm_squaier * 10);
                        stoneT.text = "-" + h.stone_price;
                        woodT.text = "-" + h.wood_price;
                        break;
                    case "archer":
                        goldT.text = "-" + (flood.population * 10 + h.gold_price + h1.howm_archer * 10);
                        stoneT.text = "-" + h.stone_price;
                        woodT.text = "-" + (h.wood_price + h1.howm_archer * 5);
                        break;
                    case "wizard":
                        goldT.text = "-" + (flood.population * 10 + h.gold_price + h1.howm_wizard * 10);
                        stoneT.text = "-" + h.stone_price;
                        woodT.text = "-" + h.wood_price;
                        break;
                    case "medic":
                        goldT.text = "-" + (flood.population * 10 + h.gold_price + h1.howm_medic * 10);
                        stoneT.text = "-" + (h.stone_price + h1.howm_medic * 5);
                        woodT.text = "-" + h.wood_price;
                        break;
                }
            }
            else
            {
                goldT.text = string.Empty;
                stoneT.text = string.Empty;
                woodT.text = string.Empty;
            }
        }
	}
	//покупка
	public void click(){
		resurs y = ress.GetComponent<resurs>();
		buy_sold_script q = Thim.GetComponent<buy_sold_script>();
		charflood xy = CONC.GetComponent<charflood>();
		//getprefab
		if (xy.population < xy.maxFREND_UNIT) {
			//знаем префаб, накуулили переменных(режим вкл.) Теперь остается захуярить покупку:
			GameObject x;
			//вычисляем место на поляне <=maxunit
			
			PlayerControl al;
			
			// The selected prefab is matched by reference against the four unit fields. If none
			// matches, q.px and q.py keep whatever they held before.
			if (prefab == squaer) {
				// Random.Range with ints excludes the upper bound, so rand runs from 1 to
				// sqbuild_nums. Only points 1 to 6 have cases, and any other rand leaves the
				// previous point in q.px and q.py.
				rand = UnityEngine.Random.Range (1, xy.sqbuild_nums + 1);
				switch (rand) {
				case 1:	
					q.px = xy.sqbuild1X;
					q.py = xy.sqbuild1Y;
					break;
				case 2:	
					q.px = xy.sqbuild2X;
					q.py = xy.sqbuild2Y;
					break;
				case 3:	
					q.px = xy.sqbuild3X;
					q.py = xy.sqbuild3Y;
					break;
				case 4:	
					q.px = xy.sqbuild4X;
					q.py = xy.sqbuild4Y;
					break;
				case 5:	
					q.px = xy.sqbuild5X;
					q.py = xy.sqbuild5Y;
					break;
				case 6:	
					q.px = xy.sqbuild6X;
					q.py = xy.sqbuild6Y;
					break;
				}
			} else if (prefab == wizard) {
				// The wizard, archer and medic branches pick their point the same way, each from
				// its own point count and coordinates.
				rand = UnityEngine.Random.Range (1, xy.wizbuild_nums + 1);
				switch (rand) {
				case 1:	
					q.px = xy.wizbuild1X;
					q.py = xy.wizbuild1Y;
					break;
				case 2:	
					q.px = xy.wizbuild2X;
					q.py = xy.wizbuild2Y;
					break;
				case 3:	
					q.px = xy.wizbuild3X;
					q.py = xy.wizbuild3Y;
					break;
				case 4:	
					q.px = xy.wizbuild4X;
					q.py = xy.wizbuild4Y;
					break;
				case 5:	
					q.px = xy.wizbuild5X;
					q.py = xy.wizbuild5Y;
					break;
				case 6:	
					q.px = xy.wizbuild6X;
					q.py = xy.wizbuild6Y;
					break;
				}
			} else if (prefab == archer) {
				rand = UnityEngine.Random.Range (1, xy.arbuild_nums + 1);
				switch (rand) {
				case 1:	
					q.px = xy.arbuild1X;
					q.py = xy.arbuild1Y;
					break;
				case 2:	
					q.px = xy.arbuild2X;
					q.py = xy.arbuild2Y;
					break;
				case 3:	
					q.px = xy.arbuild3X;
					q.py = xy.arbuild3Y;
					break;
				case 4:	
					q.px = xy.arbuild4X;
					q.py = xy.arbuild4Y;
					break;
				case 5:	
					q.px = xy.arbuild5X;
					q.py = xy.arbuild5Y;
					break;
				case 6:	
					q.px = xy.arbuild6X;
					q.py = xy.arbuild6Y;
					break;
				}
			} else if (prefab == medic) {
				rand = UnityEngine.Random.Range (1, xy.medbuild_nums + 1);
				switch (rand) {
				case 1:	
					q.px = xy.medbuild1X;
					q.py = xy.medbuild1Y;
					break;
				case 2:	
					q.px = xy.medbuild2X;
					q.py = xy.medbuild2Y;
					break;
				case 3:	
					q.px = xy.medbuild3X;
					q.py = xy.medbuild3Y;
					break;
				case 4:	
					q.px = xy.medbuild4X;
					q.py = xy.medbuild4Y;
					break;
				case 5:	
					q.px = xy.medbuild5X;
					q.py = xy.medbuild5Y;
					break;
				case 6:	
					q.px = xy.medbuild6X;
					q.py = xy.medbuild6Y;
					break;
				}
			}
			
			
			//объект спавна
			x = Instantiate (prefab, new Vector3 (q.px, q.py, 0), Quaternion.identity) as GameObject;
			
			//ставим покупку, убираем кнопку
			x.transform.position = new Vector3 (q.px, q.py, 0);
			// The spawned copy is activated explicitly, so a prefab stored inactive still produces
			// a live unit.
			x.SetActive (true);

			al = x.transform.GetComponent<PlayerControl>();
			al.incontrol = false;
			
			// Charging uses the spawned unit's own class_name and the class counts before they are
			// incremented, which matches the price Update showed. The first purchase of each class
			// also switches on that class's help object, once.
			switch(al.class_name)
			{
			case "squaier":
				y.gold = y.gold - (xy.population*10 + q.gold_price + xy.howm_squaier*10);
				y.stone = y.stone - q.stone_price;
				y.wood = y.wood - q.wood_price;
				xy.howm_squaier = xy.howm_squaier + 1;
				if (xy.viz_halp_sq == false) {
					xy.viz_halp_sq = true;
					xy.GM_halp_sq.SetActive(true);
				}
				break;
			case "archer":
				y.gold = y.gold - (xy.population*10 + q.gold_price + xy.howm_archer*10);
				y.stone = y.stone - q.stone_price;
				y.wood = y.wood - (q.wood_price + xy.howm_archer*5);
				xy.howm_archer = xy.howm_archer + 1;
				if (xy.viz_halp_arch == false) {
					xy.viz_halp_arch = true;
					xy.GM_halp_arch.SetActive(true);
				}
				break;
			case "wizard":
				y.gold = y.gold - (xy.population*10 + q.gold_price + xy.howm_wizard*10);
				y.stone = y.stone - q.stone_price;
				y.wood = y.wood - q.wood_price;
				xy.howm_wizard = xy.howm_wizard + 1;
				if (xy.viz_halp_wiz == false) {
					xy.viz_halp_wiz = true;
					xy.GM_halp_wiz.SetActive(true);
				}
				break;
			case "medic":
				y.gold = y.gold - (xy.population*10 + q.gold_price + xy.howm_medic*10);
				y.stone = y.stone -(q.stone_price + xy.howm_medic*5);
				y.wood = y.wood - q.wood_price;
				xy.howm_medic = xy.howm_medic + 1;
				if (xy.viz_halp_med == false) {
					xy.viz_halp_med = true;
					xy.GM_halp_med.SetActive(true);
				}
				break;
			}

			// Population rises after the charge, so the next purchase of any class costs 10 more
			// gold.
			xy.population = xy.population+1;
			
		}
	}
}
