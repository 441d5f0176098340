/*
 * Each frame, reads class_name from the PlayerControl on the Joy's target and places this button
 * only for "builder"; any other class moves it to minus the screen size.
 */
using UnityEngine;

public class BuilderButton_1 : MonoBehaviour {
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
			
			// Integer division: at 1920x1080 this gives scale (4,4) and position (1728,180).
			transform.localScale = new Vector3(Screen.width/480, Screen.height/270,1);
			transform.position =  new Vector3(Screen.width-Screen.width/10, Screen.height/6,0);
			}else{
			transform.position =  new Vector3(-Screen.width, -Screen.height,0);
			}
		
		
	}
	void OnEnable () {
	
	}
}
