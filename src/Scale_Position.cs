using UnityEngine;

public class Scale_Position : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// This anchors the element about 22% in from the right edge and 9% down from the top.
		transform.position = new Vector3((Screen.width ) - Screen.width / 4.5f, Screen.height - Screen.height / 11, 0f);
		// Integer division: on a 1920x1080 screen this gives scale 12 by 2, and widths below 150
		// give 0.
		transform.localScale = new Vector3(Screen.width / 150, Screen.height / 400, 1f);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
