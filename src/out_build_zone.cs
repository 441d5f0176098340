/*
 * When an object tagged "Player" enters the trigger and its PlayerControl has incontrol set, the
 * game animator gets goproz cleared and gono set.
 */
using UnityEngine;

public class out_build_zone : MonoBehaviour {
	public GameObject game;
	public Transform starget;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter2D (Collider2D other)
	{
		if (other.tag == "Player")
			{
			// Set for every Player that enters, whether or not it is in control.
			starget = other.transform;
			PlayerControl PCScript = starget.GetComponent<PlayerControl>();
	        if (PCScript.incontrol == true)
				{
						Animator animator = game.GetComponent<Animator>();
						animator.SetBool("goproz", false);
						animator.SetBool("gono", true);
				}			
			}
	}
}
