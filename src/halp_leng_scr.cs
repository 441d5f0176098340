using UnityEngine;

public class halp_leng_scr : MonoBehaviour {

	public bool rus;
	public Animator anim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The rus flag chosen in the inspector decides which language this button switches the
	/// animator to; the other language's flag is always cleared.
	/// </summary>
	public void click(){
		if(rus){
			anim.SetBool("rus", true);
			anim.SetBool("eng", false);
		} else {
			anim.SetBool("rus", false);
			anim.SetBool("eng", true);
		}
	}
}
