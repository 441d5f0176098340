/*
 * Copies animspeed into the Animator's playback speed every frame.
 */
using UnityEngine;

public class AWSOMETR_SCR : MonoBehaviour {

public float awsoms;
public float animspeed = 1;

	void Start () {
	
	}
	

	void Update () {
	Animator anim = GetComponent<Animator>();
		anim.speed= animspeed;
	}
}
