using UnityEngine;

public class Scale_build : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// This is applied every frame, so it follows resolution changes. Integer division gives
		// scale 3 by 3 at 1920x1080.
		transform.position = new Vector3((Screen.width ) / 6, Screen.height - Screen.height / 11, 0f);
		transform.localScale = new Vector3(Screen.width / 640, Screen.height / 360, 1f);
	
	}
}
