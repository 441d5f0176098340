/*
 * Each frame while idone is false, sets the animator's 1play/2play flags and the rotation (270°
 * for two players, 0° otherwise) from charflood.TWOplayers. After eight frames it stops.
 */
using UnityEngine;

public class PL2_camer_rever_scr : MonoBehaviour {
	public Transform CONC;
	public bool idone = false;
	public Camera camer;
	public int idonevikl=7;
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Lets Update apply the pose again for another eight frames.
	/// </summary>
	public void reidone(){
		idone = false;
	}

	// Update is called once per frame
	void Update () {
		if(idone == false){
		charflood CONf = CONC.GetComponent<charflood>();
		if (CONf.TWOplayers == true){
		Animator anim = GetComponent<Animator>();
		anim.SetBool("2play",true);
		anim.SetBool("1play",false);
		transform.rotation = Quaternion.Euler (0,0,270);
		// The counter runs down from 7 to 0, then resets to 7.
		if (idonevikl<=0){
		idone = true;
		idonevikl = 7;
	} else idonevikl--;
		}else
		{Animator anim = GetComponent<Animator>();
		anim.SetBool("1play",true);
		anim.SetBool("2play",false);
		transform.rotation = Quaternion.Euler (0,0,0);
		if (idonevikl<=0){
		idone = true;
		idonevikl = 7;
	} else idonevikl--;
		}}
	}
}
