using UnityEngine;

public class music_scr : MonoBehaviour {
	public AudioSource aud;
	public GameObject ciklG;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the looping object only while the audio source is silent.
		if (!aud.isPlaying) ciklG.SetActive(true); else ciklG.SetActive(false);
	}
}
