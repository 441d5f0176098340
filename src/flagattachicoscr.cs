using UnityEngine;

public class flagattachicoscr : MonoBehaviour {
	public GameObject ME;
	public bool destroyme;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// One-shot flag: set from elsewhere, it hides the object once and resets.
		if (destroyme == true){
			destroyme=false;
			ME.SetActive(false);
		}

	}
}
