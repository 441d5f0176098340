using UnityEngine;

public class halp_but : MonoBehaviour {

public GameObject ME, HALP;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// This shows the help panel and hides the button itself.
	/// </summary>
	public void click(){
		HALP.SetActive(true);
		ME.SetActive(false);
	}



}
