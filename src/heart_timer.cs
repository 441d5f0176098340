using UnityEngine;

public class heart_timer : MonoBehaviour {
	
	public float time, animspeed = 1;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// An animspeed of 0 both freezes the timer and sets its "start" flag.
		Animator timerAnim = GetComponent<Animator>();
		
		timerAnim.speed = animspeed;
		if(animspeed == 0){
			timerAnim.SetBool("start", true);
		} else {
			timerAnim.SetBool("start", false);
		}
		
		
	}
}
