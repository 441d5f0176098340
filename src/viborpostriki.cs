/*
 * Drives one button of a build or upgrade menu for the spot held in readtar.starget. click places
 * a building, or reveals a special one, on a free build_mark_script spot, charges resurs and
 * leaves notes in the shared charflood. destrclick reopens the previous mark, applies the price
 * and destroys the current building. uninvizclick lights the next upgrade indicator on an
 * upgrad_flood_sc and charges for it. nobuyclick and Update work through charflood.pricelist so
 * that only the last opened panel keeps its buy button visible, and Update also greys that button
 * out when stock is short and disables this button at the upgrade cap.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Prices are plain integers subtracted from resurs; nothing in the click methods checks
/// affordability, which rests on Update disabling buybut.
/// </summary>
public class viborpostriki : MonoBehaviour {
	
	/// <summary>
	/// Instantiated by click when special_type is false; it must carry a build_mark_script, whose
	/// prev_mark click sets to the object of the spot it covers.
	/// </summary>
	public GameObject prefab;
	/// <summary>
	/// Confirm button shown by nobuyclick; Update hides it when another panel owns pricelist or the
	/// upgrade is maxed, and sets its interactable from the stock.
	/// </summary>
	public GameObject buybut;
	public GameObject Gthis;
	public Transform CONC;
	/// <summary>
	/// Marker for this panel: nobuyclick writes it to charflood.pricelist, and Update hides buybut
	/// whenever pricelist holds anything else.
	/// </summary>
	public Transform Tthis;
	public Transform ress;
	/// <summary>
	/// Chooses the upgrade counter and cap in uninvizclick and Update; a value matching no case
	/// leaves counters and button state untouched.
	/// </summary>
	public string apgreyd_type;
	public Transform curtarget;
	public Transform mark_target;
	/// <summary>
	/// When true, click switches on the spot's own special1 object instead of instantiating prefab.
	/// </summary>
	public bool special_type;
	/// <summary>
	/// Subtracted as given, so a negative price adds to the stock.
	/// </summary>
	public int gold_price;
	public int stone_price;
	public int wood_price;
	/// <summary>
	/// Offset from the selected spot to the placed building; also part of the coordinates written
	/// to charflood.
	/// </summary>
	public float px;
	public float py;
	public string build_name;

	/// <summary>
	/// Both start true and nothing in this class changes them.
	/// </summary>
	public bool intaractable_now=true;
	public bool intaractable_now2=true;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Opens this panel's confirm button and claims pricelist, so any other panel whose Tthis
	/// differs hides its buybut on its next Update.
	/// </summary>
	public void nobuyclick(){
		buybut.SetActive(true);
		charflood gothis = CONC.GetComponent<charflood>();
		gothis.pricelist = Tthis;
	}

	/// <summary>
	/// Everything from placement to the notes in charflood runs only while the spot's zanyato is
	/// false, and zanyato is set true in the same pass so a second click cannot build twice; the
	/// pathfinding rescan at the end runs either way.
	/// </summary>
	public void click () {
		readtar currtar = curtarget.GetComponent<readtar>();
		mark_target = currtar.starget;
		build_mark_script markizer = mark_target.GetComponent<build_mark_script>();
		if (!markizer.zanyato) {
						// The special building already sits under the mark as special1; it is only
						// switched on, and special_block, when present, is switched off.
						if (special_type) {
								markizer.special1.SetActive (true);
				if(markizer.special_block != null){
					markizer.special_block.SetActive(false);
				}
						}
			else{
				// Created at the reader's Rxor/Ryor, then moved at once to the spot plus (px, py),
				// so the second position is the one that holds.
				GameObject ourbuild= Instantiate(prefab, new Vector3 (currtar.Rxor,currtar.Ryor,0), Quaternion.identity) as GameObject;
				ourbuild.transform.position = new Vector3(currtar.starget.position.x + px,currtar.starget.position.y + py,0f);
				ourbuild.SetActive(true);
				build_mark_script ourbuildmark = ourbuild.transform.GetComponent<build_mark_script>();
				// Links the new building back to this mark's object, which destrclick reactivates
				// and frees when the building is torn down.
				if(markizer.iam != null){
				ourbuildmark.prev_mark=markizer.iam;
				}
			}
			
			markizer.zanyato=true;
			resurs ressy = ress.GetComponent<resurs>();
			charflood gothis = CONC.GetComponent<charflood>();
			// Gold grows by 500 per building of that kind already counted in charflood: gold_price
			// 1000 with sqbuild_nums 2 makes a "sqaery" cost 2000. The empty name pays base
			// prices, and a name with no case is not charged.
			switch(build_name){
			case "sqaery":
	
				ressy.gold=ressy.gold-(gold_price+(gothis.sqbuild_nums*500));
				ressy.wood=ressy.wood-wood_price;
				ressy.stone=ressy.stone-stone_price;
		
				break;
			case "infirmary":
				
				ressy.gold=ressy.gold-(gold_price+(gothis.medbuild_nums*500));
				ressy.wood=ressy.wood-wood_price;
				ressy.stone=ressy.stone-stone_price;
				
				break;
			case "archery":
				
				ressy.gold=ressy.gold-(gold_price+(gothis.arbuild_nums*500));
				ressy.wood=ressy.wood-wood_price;
				ressy.stone=ressy.stone-stone_price;
				
				break;

			case "wizardy":
				
				ressy.gold=ressy.gold-(gold_price+(gothis.wizbuild_nums*500));
				ressy.wood=ressy.wood-wood_price;
				ressy.stone=ressy.stone-stone_price;
				
				break;
			case "":
				ressy.gold=ressy.gold-gold_price;
				ressy.wood=ressy.wood-wood_price;
				ressy.stone=ressy.stone-stone_price;
				
				break;
				}
			
			// Leaves the build name in charflood and raises flags on the objects it holds as
			// changbut and molotocnopka.
			gothis.build_name=build_name;
			changbutscript changa = gothis.changbut.GetComponent<changbutscript>();
			changa.amadead=true;
			openbuildmenuscript owp = gothis.molotocnopka.GetComponent<openbuildmenuscript>();
			owp.amabuild=true;
			// The spot plus (px, py), shifted by (-0.7, -1.4), the same shift destrclick uses; a
			// spot at (3, 5) with px 0 and py 1 gives (2.3, 4.6).
			gothis.write_buildX=currtar.starget.position.x+px-0.7f;
			gothis.write_buildY=currtar.starget.position.y+py-1.4f;
		}
				
		
		// Rebuilds the active A* Pathfinding graph so it reflects what was placed; this also runs
		// when the spot was taken and nothing changed.
		AstarPath.active.Scan();
	}

	/// <summary>
	/// Requires the selected spot's build_mark_script to have prev_mark set; that earlier mark is
	/// freed and shown again before iam is destroyed.
	/// </summary>
	public void destrclick () {
		readtar currtar = curtarget.GetComponent<readtar>();
		mark_target = currtar.starget;
		build_mark_script markizer = mark_target.GetComponent<build_mark_script>();
		build_mark_script markizer2 = markizer.prev_mark.GetComponent<build_mark_script>();
		markizer2.zanyato = false;
		markizer.prev_mark.SetActive(true);

		resurs ressy = ress.GetComponent<resurs>();
		// No surcharge here; with gold_price -300 the stock gains 300 gold.
		ressy.gold=ressy.gold-gold_price;
		ressy.wood=ressy.wood-wood_price;
		ressy.stone=ressy.stone-stone_price;

		charflood gothis = CONC.GetComponent<charflood>();
		gothis.build_destr=build_name;
		// Read from prev_mark before Destroy, using the same (-0.7, -1.4) shift as write_buildX/Y
		// in click.
		gothis.rewrite_buildX=markizer.prev_mark.transform.position.x + px-0.7f;
		gothis.rewrite_buildY=markizer.prev_mark.transform.position.y + py-1.4f;
		Destroy (markizer.iam);
		}
		
		/// <summary>
		/// Each case lights the indicator for its counter's current level and then increments it,
		/// so the counter equals the levels bought; a level past the listed cases still increments
		/// without lighting anything. Update turning the button off at the cap is what stops
		/// further calls.
		/// </summary>
		public void uninvizclick () {
		readtar currtar = curtarget.GetComponent<readtar>();
		mark_target = currtar.starget;
		upgrad_flood_sc markizer = mark_target.GetComponent<upgrad_flood_sc>();
		// Types can share a counter: the four archery types advance type1, as do squaery_armorup
		// with squaery_attup and infirmary_armorup with infirmary_healup. So after one
		// archery_simplearrow, a first archery_firearrow lights type_2_up_2.
		switch (apgreyd_type) {
		case"archery_simplearrow":
			switch(markizer.type1){
			case 0:
				markizer.type_1_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_1_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_1_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_1_up_4.SetActive(true);
				break;
			}
			markizer.type1++;
			break;
		case"archery_firearrow":
			switch(markizer.type1){
			case 0:
				markizer.type_2_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_2_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_2_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_2_up_4.SetActive(true);
				break;
			}
			markizer.type1++;
			break;
		case"archery_poisonarrow":
			switch(markizer.type1){
			case 0:
				markizer.type_3_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_3_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_3_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_3_up_4.SetActive(true);
				break;
			}
			markizer.type1++;
			break;
		case"archery_armorup":
			switch(markizer.type1){
			case 0:
				markizer.type_4_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_4_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_4_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_4_up_4.SetActive(true);
				break;
			}
			markizer.type1++;
			break;
		case"archery_trener":

			switch(markizer.type2){
			case 0:
				markizer.type_game_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_game_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_game_up_3.SetActive(true);
				break;
			}
			markizer.type2++;
			break;
		case"squaery_armorup":
			switch(markizer.type1){
			case 0:
				markizer.type_1_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_1_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_1_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_1_up_4.SetActive(true);
				break;
			}
			markizer.type1++;
					break;
		case"squaery_attup":
			switch(markizer.type1){
			case 0:
				markizer.type_2_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_2_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_2_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_2_up_4.SetActive(true);
				break;
			}
			markizer.type1++;
						break;
		case"squaery_trener":
				switch(markizer.type2){
					case 0:
				markizer.type_game_up_1.SetActive(true);
					break;
				case 1:
				markizer.type_game_up_2.SetActive(true);
					break;
				case 2:
				markizer.type_game_up_3.SetActive(true);
					break;
				case 3:
						markizer.type_game_up_4.SetActive(true);
						break;

						}
			markizer.type2++;
			break;
		case"wizardy_trener":
			switch(markizer.type2){
			case 0:
				markizer.type_game_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_game_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_game_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_game_up_4.SetActive(true);
				break;
				
			}
			markizer.type2++;
					break;
		case"wizardy_armorup":

			switch(markizer.type1){
			case 0:
				markizer.type_1_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_1_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_1_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_1_up_4.SetActive(true);
				break;
			}
			markizer.type1++;
					break;

			case"wizardy_mpup":
			switch(markizer.type3){
			case 0:
				markizer.type_2_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_2_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_2_up_3.SetActive(true);
				break;

				
			}
			markizer.type3++;
					break;

		case"infirmary_armorup":
			switch(markizer.type1){
			case 0:
				markizer.type_1_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_1_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_1_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_1_up_4.SetActive(true);
				break;
			}
			markizer.type1++;
					break;
		case"infirmary_healup":
			switch(markizer.type1){
			case 0:
				markizer.type_2_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_2_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_2_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_2_up_4.SetActive(true);
				break;
			}
			markizer.type1++;
					break;
		case"infirmary_trener":
			switch(markizer.type2){
			case 0:
				markizer.type_game_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_game_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_game_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_game_up_4.SetActive(true);
				break;
				
			}
			
			markizer.type2++;
					break;
			case"quarry_UP":
			switch(markizer.type2){
			case 0:
				markizer.type_game_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_game_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_game_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_game_up_4.SetActive(true);
				break;
				
			}
			
			markizer.type2++;
					break;
		case"sawmill_UP":
			switch(markizer.type2){
			case 0:
				markizer.type_game_up_1.SetActive(true);
				break;
			case 1:
				markizer.type_game_up_2.SetActive(true);
				break;
			case 2:
				markizer.type_game_up_3.SetActive(true);
				break;
			case 3:
				markizer.type_game_up_4.SetActive(true);
				break;
				
			}
			
			markizer.type2++;
					break;
		}
		// Charged after the switch for every apgreyd_type, without surcharge.
		resurs ressy = ress.GetComponent<resurs>();
		ressy.gold=ressy.gold-gold_price;
		ressy.wood=ressy.wood-wood_price;
		ressy.stone=ressy.stone-stone_price;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Runs every frame; later steps can overwrite the interactable state set by earlier ones,
		// so their order decides the final result.
		charflood gothis = CONC.GetComponent<charflood>();
		resurs ressx = ress.GetComponent<resurs>();
		
		readtar currtar = curtarget.GetComponent<readtar>();
		build_mark_script markizer = currtar.starget.GetComponent<build_mark_script>();
		// For a special building on a free spot, this button's image shows only while the spot
		// still has a special_block to replace.
		if (markizer != null && !markizer.zanyato&&special_type) {
			Image ourimage = GetComponent<Image>();
			if(markizer.special_block==null){
				ourimage.enabled=false;
			}
			else{
				ourimage.enabled=true;
			}
		}		
		// Once either lock flag is cleared, the button is disabled here. The upgrade-limit checks
		// below only re-enable it while intaractable_now is true.
		if (!intaractable_now||!intaractable_now2) {
			Button ourbutton=GetComponent<Button>();
			ourbutton.interactable=false;
		}
		if (gothis.pricelist != Tthis) {
			buybut.SetActive(false);
		}
		// The affordability check adds the per-building 500 surcharge that click charges to a cost
		// (a positive price, as charflood shows it); a demolition's refund has none.
		int surcharge = 0;
		if (gold_price > 0) {
			switch(build_name){
			case "sqaery":
				surcharge = gothis.sqbuild_nums*500;
				break;
			case "infirmary":
				surcharge = gothis.medbuild_nums*500;
				break;
			case "archery":
				surcharge = gothis.arbuild_nums*500;
				break;
			case "wizardy":
				surcharge = gothis.wizbuild_nums*500;
				break;
			}
		}
		// Each of gold with surcharge, wood and stone must cover its price: gold_price 1000 with
		// arbuild_nums 1 needs 1500 gold.
		if (ressx.gold < gold_price + surcharge || ressx.wood < wood_price || ressx.stone<stone_price) {
						Button butoff = buybut.GetComponent<Button>();
						butoff.interactable = false;		
			
		} else {
			Button butoff = buybut.GetComponent<Button>();
			butoff.interactable = true;
		}



		// Caps follow the counters uninvizclick advances: 4 for most types, 3 for archery_trener
		// and wizardy_mpup; at the cap this button is disabled and buybut hidden.
		mark_target = currtar.starget;
		upgrad_flood_sc markizer1 = mark_target.GetComponent<upgrad_flood_sc>();
		switch (apgreyd_type) {
		case"archery_simplearrow":
			if(markizer1.type1>=4){
			Button ourbutton=GetComponent<Button>();
			ourbutton.interactable=false;
			buybut.SetActive(false);
			}
			else{
				Button ourbutton=GetComponent<Button>();
				if(intaractable_now){
					ourbutton.interactable=true;
				} 
			}
			break;
		case"archery_firearrow":
			if(markizer1.type1>=4){
				Button ourbutton=GetComponent<Button>();
				ourbutton.interactable=false;
				buybut.SetActive(false);
			}
			else{
				Button ourbutton=GetComponent<Button>();
				if(intaractable_now){
					ourbutton.interactable=true;
				} 
			}
			break;
		case"archery_poisonarrow":
			if(markizer1.type1>=4){
				Button ourbutton=GetComponent<Button>();
				ourbutton.interactable=false;
				buybut.SetActive(false);
			}
			else{
				Button ourbutton=GetComponent<Button>();
				if(intaractable_now){
					ourbutton.interactable=true;
				} 
			}
			break;
		case"archery_armorup":
			if(markizer1.type1>=4){
				Button ourbutton=GetComponent<Button>();
				ourbutton.interactable=false;
				buybut.SetActive(false);
			}
			else{
				Button ourbutton=GetComponent<Button>();
				if(intaractable_now){
					ourbutton.interactable=true;
				} 
			}
			break;
		case"archery_trener":
			if(markizer1.type2>=3){
				Button ourbutton=GetComponent<Button>();
				ourbutton.interactable=false;
				buybut.SetActive(false);
			}
			else{
				Button ourbutton=GetComponent<Button>();
				if(intaractable_now){
					ourbutton.interactable=true;
				} 
			}
			break;
			case"squaery_armorup":

				if(markizer1.type1>=4){
				Button ourbutton=GetComponent<Button>();
				ourbutton.interactable=false;
				buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
				} 
				}
			break;
			case"squaery_attup":
			
			if(markizer1.type1>=4){
				Button ourbutton=GetComponent<Button>();
				ourbutton.interactable=false;
				buybut.SetActive(false);
			}
			else{
				Button ourbutton=GetComponent<Button>();
				if(intaractable_now){
					ourbutton.interactable=true;
				} 
			}
			break;
			case"squaery_trener":

				if(markizer1.type2>=4){
				Button ourbutton=GetComponent<Button>();
				ourbutton.interactable=false;
				buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
				} 
				}
				break;
			case"wizardy_armorup":
				
				if(markizer1.type1>=4){
					Button ourbutton=GetComponent<Button>();
					ourbutton.interactable=false;
					buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
					} 
				}
				break;
			case"wizardy_mpup":
				
				if(markizer1.type3>=3){
					Button ourbutton=GetComponent<Button>();
					ourbutton.interactable=false;
					buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
					} 
				}
				break;
			case"wizardy_trener":

				if(markizer1.type2>=4){
					Button ourbutton=GetComponent<Button>();
					ourbutton.interactable=false;
					buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
					} 
				}
				break;
			case"infirmary_armorup":

				if(markizer1.type1>=4){
					Button ourbutton=GetComponent<Button>();
					ourbutton.interactable=false;
					buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
					} 
				}
				break;
			
			case"infirmary_healup":

				if(markizer1.type1>=4){
					Button ourbutton=GetComponent<Button>();
					ourbutton.interactable=false;
					buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
					} 
				}
				break;
			case"infirmary_trener":
				if(markizer1.type2>=4){
					Button ourbutton=GetComponent<Button>();
					ourbutton.interactable=false;
					buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
					} 
				}
				break;
			case"quarry_UP":
				markizer1.type1 = gothis.quarryUPER;
				if(markizer1.type2>=markizer1.type1){
					Button ourbutton=GetComponent<Button>();
					ourbutton.interactable=false;
					buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
					} 
				}
				break;
			case"sawmill_UP":
				
				markizer1.type1 = gothis.sawmillUPER;
				if(markizer1.type2>=markizer1.type1){
					Button ourbutton=GetComponent<Button>();
					ourbutton.interactable=false;
					buybut.SetActive(false);
				}
				else{
					Button ourbutton=GetComponent<Button>();
					if(intaractable_now){
						ourbutton.interactable=true;
					} 
				}
				break;
		}
	}
}
