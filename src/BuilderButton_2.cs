/*
 * Each frame, follows the Joy's target to its PlayerControl; a "builder" class scales and places
 * this button two thirds across the screen, while others push it to minus screen size.
 */
using UnityEngine;

public class BuilderButton_2 : MonoBehaviour {
	public Transform target;
	public Transform netarget;
	public string gg;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		var joy = target.GetComponent<Joy>();
		netarget = joy.target;
		
		var netplayer = netarget.GetComponent<PlayerControl>();
		gg=netplayer.class_name;
		
		if(gg=="builder"){
			
			// At 1920x1080: scale (4,4), position (1280,180).
			transform.localScale = new Vector3(Screen.width/480, Screen.height/270,1);
			transform.position =  new Vector3(Screen.width-Screen.width/3, Screen.height/6,0);
			}else{
			transform.position =  new Vector3(-Screen.width, -Screen.height,0);
			}
		
		
	}
	
}
