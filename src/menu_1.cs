using UnityEngine;

public class menu_1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Integer division: scale steps in whole units, so a 900-pixel-wide screen gets 1, not
		// 1.875.
		transform.localScale = new Vector3(Screen.width/480,Screen.height/270,1);
		transform.position = new Vector3(Screen.width/2,Screen.height/2,0);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
