using UnityEngine;

public class flagico_scr : MonoBehaviour {
	public Transform CONC;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Toggles whether the flag HP display is visible.
	/// </summary>
	public void click (){
			charflood CCconc = CONC.GetComponent<charflood>();
				if (CCconc.flagHPvis== true){
					CCconc.flagHPvis = false ; 
							} else{
					CCconc.flagHPvis = true ; 
							}
	}
}
