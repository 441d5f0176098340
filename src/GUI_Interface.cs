using UnityEngine;

public class GUI_Interface : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Fixing one landscape side also stops the screen auto-rotating.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	// Update is called once per frame
	void Update () {
	}
	}
