using UnityEngine;

/// <summary>
/// While offanims is set, the three direction bools are cleared every frame.
/// </summary>
public class lambstoper_scr : MonoBehaviour {

	public bool offanims;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(offanims)
		{
		Animator use1 = GetComponent<Animator>();
		use1.SetBool("centr",false);
		use1.SetBool("mleft",false);
		use1.SetBool("mright",false);
		}
	}
}
