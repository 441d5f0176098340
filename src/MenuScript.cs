using UnityEngine;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour {
	public Canvas quitMenu;
	public Button startText;
	public Button exitText;
	public int time;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Counts Update calls, not seconds: starting from 0, scene 1 loads on the twelfth frame.
		if(time>10){
			Application.LoadLevel(1);
		}else{time++;}
	}
	
	public void ExitPressed(){
	}
	
	public void NoPressed(){
	}
	
	public void RunApp(){
		Application.LoadLevel(1);
	}
	
	public void CloseApp(){
		Application.Quit ();
	}
	
}
