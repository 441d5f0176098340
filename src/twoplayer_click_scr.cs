/*
 * Checkbox that flips check and charflood.can2p together and swaps the "chek" and "unchek"
 * animator bools, so startclick_scr later spawns one or two characters.
 */
using UnityEngine;

public class twoplayer_click_scr : MonoBehaviour {

	public bool check;
	public Transform CONC;

	void Start () {
		
	}
	
	void Update () {
	
	}
	public void click(){
		Animator anim = GetComponent<Animator> ();
		charflood floodfold = CONC.GetComponent<charflood> ();
		if(check==true){
			anim.SetBool("chek",false);
			anim.SetBool ("unchek",true);
			check=false;
			floodfold.can2p=false;
		}else{
			anim.SetBool("unchek",false);
			anim.SetBool ("chek",true);
			check =true;
			floodfold.can2p=true;
		}
	}
}
