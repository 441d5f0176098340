using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd();
		// Этот код должен выполняться один раз перед показом рекламы.
	}
	
	// Update is called once per frame
	void Update () {
		// Quit only when onBackPressed returns false for this object's name; otherwise the back
		// key is left to the ad SDK.
		if (Input.GetKeyUp(KeyCode.Escape) && !StartApp.StartAppWrapper.onBackPressed(gameObject.name))
		{
			exit();
		}
	}

	void exit(){
		Application.Quit ();
	}
}
