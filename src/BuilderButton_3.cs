/*
 * Each frame, places the button near the right edge at half height for a "builder" player found
 * through the Joy's target, else moves it to minus the screen size.
 */
using UnityEngine;

public class BuilderButton_3 : MonoBehaviour {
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
			
			// At 1920x1080: scale (4,4), position (1728,540).
			transform.localScale = new Vector3(Screen.width/480, Screen.height/270,1);
			transform.position =  new Vector3(Screen.width-Screen.width/10, Screen.height/2,0);
			}else{
			transform.position =  new Vector3(-Screen.width, -Screen.height,0);
			}
		
		
	}
	
}
