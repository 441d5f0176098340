using UnityEngine;

/// <summary>
/// Shows mygame from the moment vsempoint is seen until an attack begins.
/// </summary>
public class sqtrener_sc : MonoBehaviour {
	
	public Transform CONC;
	public bool point;
	public GameObject mygame;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		charflood con = CONC.GetComponent<charflood> ();
		// ATTACK is checked second, so it wins when both flags are true on the same frame.
		if (con.vsempoint == true) {point=true;}
		if(con.ATTACK){point=false;}
		
		
		if(point==true){mygame.SetActive(true);} else{mygame.SetActive(false);}
		
		
	}
}
