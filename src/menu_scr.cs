/*
 * Keeps its own animator frozen from Start, and keeps fonaanim paused until click sets STARTGAME.
 * From then on, each frame runs fonaanim, sets the "start" flag and deactivates ME once hided is
 * true.
 */
using UnityEngine;

public class menu_scr : MonoBehaviour {
	public Animator fonaanim;
	public bool STARTGAME;
	public bool hided;
	public GameObject ME;
	// Use this for initialization
	void Start () {
		Animator anim = GetComponent<Animator>();
		anim.speed = 0;
	}
	
	public void click () {
	STARTGAME = true;
	}

	// Update is called once per frame
	void Update () {
		if (STARTGAME == false) fonaanim.speed = 0;
		else{fonaanim.speed = 1;
		Animator anim = GetComponent<Animator>();
		anim.SetBool("start", true);
		if (hided == true) ME.SetActive(false); }
	}
}
