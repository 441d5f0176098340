using UnityEngine;

public class GUI_Joistick : MonoBehaviour {
	public Transform target;
	public bool up = false;
	public bool down = false;
	public bool left = false;
	public bool right = false;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnGUI(){
		var player = target.GetComponent<PlayerControl>();
		
		
		// Up's else clears jostikY on every pass, so Down must follow it or its -3 is wiped; Left
		// and Right pair likewise on jostikX.
		if(GUI.Button(new Rect(Screen.width/2-320, Screen.height/2+100,40,40),"Up")) {player.jostikY = 3;} else { player.jostikY = 0;}
		if(GUI.Button(new Rect(Screen.width/2-320, Screen.height/2+200,40,40),"Down")) {player.jostikY = -3;}
		if(GUI.Button(new Rect(Screen.width/2-370, Screen.height/2+150,40,40),"Left")) {player.jostikX = -3;} else { player.jostikX = 0;}
		if(GUI.Button(new Rect(Screen.width/2-270, Screen.height/2+150,40,40),"Right")) {player.jostikX = 3;}
		
	}
	}
